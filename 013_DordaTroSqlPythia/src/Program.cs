using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.UserSkins;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Chart;
using DordaTro.Plugins.Pivot;
using DordaTro.Plugins.SqlEditor;
using DordaTro.Plugins.Report;
using DordaTro.Plugins.Report.Forms;
using DordaTro.Plugins.Cards;
using DordaTro.Plugins.Grid;
using DordaTro.Plugins.Layout;
using DordaTro.SqlScript;
using DordaTro.SqlScript.UI;
using DevExpress.XtraGrid.Localization;


namespace DordaTro.SqlPythia
{
    public static class Program
    {
        private static readonly Guid applicationID = new Guid("{6A4B5677-1ADF-4710-8DA6-56833F53CB3F}");
        public const string SolutionExt = "pythiasln";
        public const string ProjectExt = "pythiaproj";

        private static MainForm mainForm;
        private static SplashScreen splashScreen;

        [STAThread]
        public static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                ConfigureExceptionHandling();

                ShowSplashScreen();

                Licensing.ApplicationID = applicationID;
                Parameters.ApplicationName = Name;
                Solution.ProgramName = Name;
                Parameters.ApplicationFolder = Solution.ApplicationFolder;

                InitializeStartup();

                mainForm = new MainForm();
                Solution.MainForm = mainForm;

                Application.Run(MainForm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error running SQL Pythia");
                throw;
            }
        }

        internal static void InitializeStartup()
        {
            DevExpress.UserSkins.BonusSkins.Register();
        
            RegistrySettings.DefaultKeyName = string.Format(@"Software\DordaTro\SqlPythia\Version {0}", Parameters.ApplicationVersion);  

            ConfigureUserInterface();
            RegisterTemplateTypes();
            RegisterCommonParameters();
            LoadCommonParameters();
            LocateHelpFile();
        }

        internal static void ConfigureUserInterface()
        {
            DbConnectionHelper.ConnectionHelpers[typeof(System.Data.SqlClient.SqlConnection)] = typeof(SqlConnectionHelperWithUI);
      
            SqlScriptTemplate.Initialize();
            Plugins.Grid.Forms.Grid.InitializeGrid();
            ReportHost.Initialize();

            GridLocalizer.Active = new PythiaGridLocalizer();
            BaseForm.ApplicationIcon = SqlPythiaResources.SqlPythia_small;
        }

        internal static void ConfigureExceptionHandling()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += ExceptionHandler.OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += ExceptionHandler.CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.FirstChanceException += OnFirstChanceException;
        }

        private static void OnFirstChanceException(object sender, FirstChanceExceptionEventArgs e)
        {
        }

        internal static MainForm MainForm
        {
            get { return mainForm; }
        }

        internal static string Name
        {
            get { return "DordaTro Sql Pythia"; }
        }

        internal static DataCache DataCache
        {
            get { return DataCache.MainCache; }
        }

        internal static string GetUserDataFolder()
        {
            string result = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            result = Path.Combine(result, "DordaTro");
            result = Path.Combine(result, string.Format(@"SqlPythia {0}", Parameters.ApplicationVersion));
            Utils.ForceDirectories(result);
            return result;
        }

        internal static void ClearCurrentProjectAndSolution()
        {
            Project.Current = null;
            Solution.Current = null;
        }

		   internal static void RegisterTemplateTypes()
		   {
		       ItemTemplate.ClearTemplateTypes();

		       ItemTemplate.RegisterTemplateType(typeof(SqlScriptTemplate));
		       ItemTemplate.RegisterTemplateType(typeof(ReportTemplate));
		       ItemTemplate.RegisterTemplateType(typeof(GridTemplate));
		       ItemTemplate.RegisterTemplateType(typeof(ChartTemplate));
		       ItemTemplate.RegisterTemplateType(typeof(PivotTemplate));
		       ItemTemplate.RegisterTemplateType(typeof(CardsTemplate));
		       ItemTemplate.RegisterTemplateType(typeof(LayoutTemplate));
		   }

        internal static void RegisterCommonParameters()
        {
            ParametersObject.CommonParameters.Add(new CommonParametersObject());
        }

        internal static void LoadCommonParameters()
        {
            var parameters = new CommonParametersObject();
            parameters.Load();
            parameters.ApplyParameters();
        }

		   internal static void LocateHelpFile()
		   {
		       var folder = Path.GetDirectoryName(Application.ExecutablePath);
               string path = Path.Combine(folder, "SqlPythia.chm");
		       if (!File.Exists(path))
		       {
		         var di = new DirectoryInfo(folder);
                 path = Path.Combine(di.Parent.FullName, "help", "SqlPythia.chm"); 
		       }
               
		       if (File.Exists(path))
		           HelpUtils.DefaultHelpFile = path;
		   }



        internal static void ShowSplashScreen()
        {
#if !DEBUG
            splashScreen = new SplashScreen();
            splashScreen.Show();
            Application.DoEvents();
#endif
        }

        internal static void BringSplashToFront()
        {
            if (splashScreen != null)
            {
                splashScreen.BringToFront();

                if (mainForm != null)
                    splashScreen.Owner = mainForm;
            }
        }

        internal static void DisposeSplashScreen()
        {
            Utils.CollectGarbage();

            if (splashScreen != null)
            {
                splashScreen.Close();
                splashScreen.Dispose();
            }

            splashScreen = null;
        }
    }
}
