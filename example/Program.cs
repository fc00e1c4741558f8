/*
 * Loads the record at the path given on the command line, or creates it if the file is missing,
 * and prints it. It then writes the given version and text plus fixed action and status values,
 * and prints the record again.
 */
using System;
using System.IO;
using ActionFileProcessor;

// Usage: dotnet run --project example -- <record path> <version> <text>
string path = args[0];
ActionFile actionFile;
if (File.Exists(path))
{
    actionFile = new ActionFile(path);
}
else
{
    actionFile = new ActionFile();
    actionFile.CreateNew(Path.GetDirectoryName(path), Path.GetFileName(path));
}
var reader = new ActionFileReader();
Print(actionFile);

var writer = new ActionFileWriter();
writer.setVersion(actionFile, args[1]);
writer.setText(actionFile, args[2]);
writer.setLastAction(actionFile, ActionFile.LastAction.UpdateClient);
writer.setStatus(actionFile, ActionFile.Status.Installed);
// Reading a fresh instance from the path, rather than reusing actionFile, shows what the setters
// saved to disk.
Print(new ActionFile(path));

void Print(ActionFile file)
{
    Console.WriteLine($"Version: {reader.getVersion(file)}, LastAction: {reader.getLastAction(file)}, Status: {reader.getStatus(file)}, Text: {reader.getText(file)}");
}
