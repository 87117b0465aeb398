using System;
using System.Windows;
using System.Windows.Threading;

namespace EC4CS
{
    public class App : Application
    {
        static App()
        {
            AppDomain.CurrentDomain.UnhandledException += ErrorLogger.CurrentDomain_UnhandledException;

            Dispatcher.CurrentDispatcher.UnhandledException += ErrorLogger.CurrentDispatcher_UnhandledException;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute( "PresentationBuildTasks", "4.0.0.0" )]
        public void InitializeComponent()
        {
            StartupUri = new System.Uri(

                "/EC4CS;component/" +
                "src/MainWindow.xaml",

                System.UriKind.Relative
            );
        }

        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute( "PresentationBuildTasks", "4.0.0.0" )]
        public static void Main()
        {
            App app = new App();

            app.InitializeComponent();

            app.Run();
        }
    }
}
