using System;
using System.Windows;

namespace PivotExpandIssue
{
	/// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
		
		#region Constructor
		public App()
        {
        }
		#endregion //Constructor
		
		#region Private Members
		
		#region InitializeComponent
		
		[System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }
		
		#endregion //InitializeComponent

        #region Startup
        
        // Application Entry Point.
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.STAThreadAttribute()]
        public static void Main() {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
        #endregion //Startup
		
		#endregion //Private Members
    }
}
