namespace ICanAnimateHelp.Tests {
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Xunit;

    /// <summary>
    /// Checks what the help window's lookup rests on: the resHelpFilename resource and the
    /// US English document that the build puts beside the program.
    /// </summary>
    public class HelpDocumentTests {

        /// <summary>
        /// The file named by resHelpFilename in App.xaml lies in en-US beside the built exe,
        /// where ICAHelpWindow.HelpFileName falls back to.
        /// </summary>
        [Fact]
        public void BuildPutsTheNamedHelpDocumentInEnUsBesideTheExe() {
            string sourcePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppContext.BaseDirectory, "..", "..", "..", "..", "src"));
            System.Xml.Linq.XNamespace xaml = "http://schemas.microsoft.com/winfx/2006/xaml";
            System.Xml.Linq.XElement resource = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(sourcePath, "App.xaml"))
                .Descendants()
                .SingleOrDefault(element => (string)element.Attribute(xaml + "Key") == "resHelpFilename");
            Assert.NotNull(resource);
            Assert.Equal("String", resource.Name.LocalName);
            string outputPath = System.IO.Path.Combine(sourcePath, "bin", "Debug", "net48");
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(outputPath, "ICanAnimateHelp.exe")), "ICanAnimateHelp.exe is not built");
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(outputPath, "en-US", resource.Value)), "en-US/" + resource.Value + " is not beside the exe");
        }
    }
}
