using System;
using System.Diagnostics;
using System.IO;
using SCSI.Core;
using SCSI.Core.Xml;

public class Launcher
{    
    public static void Main(string[] args)
    {            
        if (args.Length == 0)
        {
            Console.Beep();
            Console.WriteLine("No arguments were set. Try /help");            
        }
        else
        {
            string argument = null;
            bool hidden = false;

            // An existing file whose content XmlParser.IsHidden reports as hidden turns hidden
            // mode on, though a later /hidden switch can still override it.
            if (File.Exists(args[0]) && XmlParser.IsHidden(args[0]))
            {
                hidden = true;
            }            

            for(int i = 0; i < args.Length; i++)
            {                
                // Other arguments are each quoted and joined with spaces for the child process,
                // and /hidden switches are not forwarded.
                if(!args[i].ToLower().StartsWith("/hidden"))
                {
                    if(argument == null)
                        argument = "\"" + args[i] + "\"";
                    else
                        argument += " \"" + args[i] + "\"";
                    continue;
                }

                // Substring(8) skips "/hidden" and one separator, so "/hidden:true" yields "true".
                // Anything else, including a bare "/hidden", clears the flag, and the last switch
                // wins.
                if(args[i].Length > 8 && args[i].ToLower().Substring(8) == "true")
                    hidden = true;
                else
                    hidden = false;
            }
        
            // Both executables are looked up in the launcher's own directory.
            if (hidden)
            {
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "SCSIHidden.exe", argument);
            }
            else
            {
                Process.Start(AppDomain.CurrentDomain.BaseDirectory + "SCSIConsole.exe", argument);
            }            
        }   
    }
}
