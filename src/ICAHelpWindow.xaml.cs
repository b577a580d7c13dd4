namespace ICanAnimateHelp {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    public partial class ICAHelpWindow : System.Windows.Window {
        
        public ICAHelpWindow() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Finds the help file that matches the culture on the current machine.
        /// </summary>
        public static string HelpFileName {
            get {
                string workingPath = string.Empty;
                // The first command-line argument is the program path, so its folder is used as
                // the base for the culture folders. Without it the paths start at the drive root.
                if ((System.Environment.GetCommandLineArgs() != null) 
                            && (System.Environment.GetCommandLineArgs().Length > 0)) {
                    workingPath = System.IO.Path.GetDirectoryName(System.Environment.GetCommandLineArgs()[0]);
                }
                string hardDefault = "en-US";
                // Each candidate is workingPath\culture\file. With culture "fr-CA" and file
                // "help.pdf", the first try is "<dir>\fr-CA\help.pdf", then "<dir>\fr\help.pdf".
                string testHelpPath = string.Format("{0}\\{1}\\{2}", workingPath, Thread.CurrentThread.CurrentCulture, ICAHelpWindow.GetResourceString("resHelpFilename"));
                if (System.IO.File.Exists(testHelpPath) == true) {
                    return testHelpPath;
                }
                testHelpPath = string.Format("{0}\\{1}\\{2}", workingPath, Thread.CurrentThread.CurrentCulture.Parent, ICAHelpWindow.GetResourceString("resHelpFilename"));
                if (System.IO.File.Exists(testHelpPath) == true) {
                    return testHelpPath;
                }
                // The US English path is returned without checking that it exists, so a missing
                // file only shows up when Process.Start fails.
                return string.Format("{0}\\{1}\\{2}", workingPath, hardDefault, ICAHelpWindow.GetResourceString("resHelpFilename"));
            }
        }
        
        /// <summary>
        /// Gets the string that has a key that matches the input string.
        /// </summary>
        /// <param name="stringID">key of a string resource.</param>
        /// <returns>String that has a key that matches the input string.</returns>
        public static string GetResourceString(string stringID) {
            string resourceString = string.Empty;
            try {
                // FindResource throws when the key is absent, and the cast throws when the
                // resource isn't a string. Either way the method returns an empty string.
                resourceString = ((string)(System.Windows.Application.Current.FindResource(stringID)));
            }
            catch {
                resourceString = string.Empty;
            }
            return resourceString;
        }
        
        /// <summary>
        /// Overridden function to open the help file and close the window.
        /// </summary>
        protected override void OnInitialized(System.EventArgs e) {
            base.OnInitialized(e);
            string helpFile = ICAHelpWindow.HelpFileName;
            try {
                // Process.Start with a file path opens it in the system's default viewer for that
                // file type.
                Process.Start(helpFile);
            }
            catch (Exception error) {
                System.Diagnostics.Trace.WriteLine(error.Message);
            }
            // The window only launches the document, so it closes whether or not the launch
            // succeeded.
            this.Close();
        }
    }
}
