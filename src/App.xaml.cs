namespace ICanAnimateHelp {
    using System.Windows;
    using System.Windows.Markup;
    
    public partial class App : System.Windows.Application {
    }
}
