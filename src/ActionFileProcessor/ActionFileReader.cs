/*
 * Reads values from an ActionFile's Data object, turning the stored LastAction and Status text
 * back into their enum types.
 */
using System;
using static ActionFileProcessor.ActionFile;

namespace ActionFileProcessor
{
    public class ActionFileReader
    {
        public string getVersion(ActionFile actionFile)
        {
            return actionFile.Data.CurrentVersion;
        }
        public ActionFile.LastAction getLastAction(ActionFile actionFile)
        {
            // The stored name matches in any letter case, and text naming no member makes
            // Enum.Parse throw an ArgumentException.
            return (LastAction)Enum.Parse(typeof(ActionFile.LastAction), actionFile.Data.LastAction.ToString(), true);
        }
        public ActionFile.Status getStatus(ActionFile actionFile)
        {
            // Same case-insensitive parse as getLastAction, applied to Status.
            return (Status)Enum.Parse(typeof(ActionFile.Status), actionFile.Data.Status.ToString(), true);
        }
        public string getText(ActionFile actionFile)
        {
            return actionFile.Data.Text;
        }
    }
}
