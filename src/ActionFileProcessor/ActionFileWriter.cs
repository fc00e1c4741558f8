/*
 * Each setter writes one value into the ActionFile's Data and then calls SaveFile, so every call
 * saves the file once.
 */
using ActionFileProcessor;

namespace ActionFileProcessor
{
    public class ActionFileWriter
    {
        public void setVersion(ActionFile actionFile, string version)
        {
            actionFile.Data.CurrentVersion = version;
            actionFile.SaveFile();
        }
        public void setLastAction(ActionFile actionFile, ActionFile.LastAction lastAction)
        {
            // The member name is stored as text, which ActionFileReader.getLastAction parses back
            // case-insensitively.
            actionFile.Data.LastAction = lastAction.ToString();
            actionFile.SaveFile();
        }
        public void setStatus(ActionFile actionFile, ActionFile.Status status)
        {
            actionFile.Data.Status = status.ToString();
            actionFile.SaveFile();
        }
        public void setText(ActionFile actionFile, string text)
        {
            actionFile.Data.Text = text;
            actionFile.SaveFile();
        }
    }
}
