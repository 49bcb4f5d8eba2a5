/*
 * Edits a Define's value in a property grid when that define is a lookup. It opens a connection
 * from the define's owner and runs the define's lookup command through a new SQL script object,
 * pre-filled with the owner's project and solution defines. It shows the resulting rows in a modal
 * viewer and returns the first column of the chosen row as a string. Registration with
 * DefineDescriptorClass happens from the static constructor. Missing context, service, connection
 * or columns, a failed query or a cancelled dialog all return the incoming value unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DordaTro.Common;
using DordaTro.Dialogs;
using DordaTro.Dialogs.InfoBoxDialogs;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.SqlEditor.Forms
{
    public class LookupViewerEditor: UITypeEditor
    {
        /// <summary>
        /// Stores this editor type on DefineDescriptorClass. It is public so it can be called
        /// explicitly before the type's static constructor has run.
        /// </summary>
        public static void InitializeLookupViewerEditor()
        {
            DefineDescriptorClass.LookupEditorType= typeof(LookupViewerEditor);
        }

        /// <summary>
        /// Runs once before the type is first used, so registration happens as soon as the editor
        /// class is touched.
        /// </summary>
        static LookupViewerEditor()
        {
            InitializeLookupViewerEditor();
        }

        /// <summary>
        /// Linear, case-insensitive scan of the keys, so "Server" and "SERVER" count as the same
        /// define.
        /// </summary>
        private bool ContainsDefine(DordaTro.SqlScript.Defines defines,string propertyName)
        {
            foreach (string name in defines.Keys)
            {
                if (0==String.Compare(name,propertyName,true))
                {
                    return true;
                }
            }
            
            return false;
        }
        
        /// <summary>
        /// Project defines are written first and solution defines are added only when no
        /// case-insensitive match exists, so project values win. For example, project "Db"="A" and
        /// solution "DB"="B" leave only Db=A. Names that are null or empty are skipped.
        /// </summary>
        private void FillSqlScriptDefines(DordaTro.SqlScript.Defines defines,Define currentDefine)
        {
            // A define without an owner contributes nothing, and the script runs with its default
            // defines.
            if (currentDefine.Owner == null)
            {
                return;
            }

            ProjectConfiguration projectConfiguration;
            
            if (currentDefine.Owner is ProjectConfiguration)
            {
                projectConfiguration= (ProjectConfiguration)currentDefine.Owner;
            }
            else
            {
                projectConfiguration= null;
            }

            SolutionConfiguration solutionConfiguration;
            
            // For a project owner, solution defines come from the solution's currently active
            // configuration, not from a configuration tied to the project.
            if (projectConfiguration != null)
            {
                if(projectConfiguration.Project != null && projectConfiguration.Project.Solution!=null)
                {
                    solutionConfiguration= projectConfiguration.Project.Solution.ActiveConfiguration;
                }
                else
                {
                    solutionConfiguration= null;
                }
            }
            else if (currentDefine.Owner is SolutionConfiguration)
            {
                solutionConfiguration= (SolutionConfiguration)currentDefine.Owner;
            }
            else
            {
                solutionConfiguration= null;
            }

            if(projectConfiguration!=null)
            {
                foreach (ProjectDefine projectDefine in projectConfiguration.Defines)
                {
                    if (String.IsNullOrEmpty(projectDefine.Name))
                    {
                        continue;
                    }
                    
                    defines[projectDefine.Name]= projectDefine.Value;
                }
            }
            
            if(solutionConfiguration!=null)
            {
                foreach (SolutionDefine solutionDefine in solutionConfiguration.Defines)
                {
                    if (String.IsNullOrEmpty(solutionDefine.Name))
                    {
                        continue;
                    }

                    if (ContainsDefine(defines,solutionDefine.Name))
                    {
                        continue;
                    }
                    
                    defines[solutionDefine.Name]= solutionDefine.Value;    
                }
            }
        }

        /// <summary>
        /// A fresh script object is built per call, so defines from one lookup never leak into the
        /// next.
        /// </summary>
        private DataView Lookup(System.Data.Common.DbConnection connection,string commandText,Define currentDefine)
        {
            DordaTro.SqlScript.SqlPythiaScript sqlScript= new DordaTro.SqlScript.SqlPythiaScript();
            
            this.FillSqlScriptDefines(sqlScript.Defines,currentDefine);
            
            return sqlScript.GetDataView(connection,commandText);
        }
        
        public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
        {
            if (context== null || context.Instance == null || provider == null)
            {
                return value; 
            }

            // Only defines reached through DefinePropertyDescriptor carry the Define needed for
            // the lookup command.
            if(context.PropertyDescriptor==null  || !(context.PropertyDescriptor is DefinePropertyDescriptor))
            {
                return value; 
            }

            Define define= ((DefinePropertyDescriptor)context.PropertyDescriptor).Define;

            if(define==null || define.ValueType!= DefineValueType.Lookup)
            {
                return value;
            }

            if (String.IsNullOrEmpty(define.LookupCommand))
            {
                return value;
            }

            // The modal dialog must be shown through the grid's editor service. Without the
            // service nothing can be displayed.
            IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            if (service == null)
            {
                return value;
            }

            DataView lookupView= null;
            
            System.Data.Common.DbConnection connection= null;
            
            IConnectionSource connectionSource;

            // The connection comes from the define's owner, and only owners implementing
            // IConnectionSource can supply one.
            if ((connectionSource= define.Owner as IConnectionSource)!=null)
            {
                connection= connectionSource.CreateConnection();
            }
            
            if (connection == null)
            {
                return value;
            }
            
            // Query errors are shown to the user and swallowed, returning the old value. The
            // finally block disposes the connection on success and on failure alike.
            try
            {
                using(WaitCursor cursor= new WaitCursor())
                {
                    lookupView= Lookup(connection,define.LookupCommand,define);
                }    
            }
            catch (Exception exception)
            {
                InfoBox.Show(Solution.MainForm,Solution.ProgramName,"Cannot execute lookup command.",exception.Message,InfoBoxIcon.Error,InfoBoxButtons.OK);
                
                return value;
            }
            finally
            {
                connection.Dispose();
            }
            
            if(lookupView==null || lookupView.Table==null)
            {
                return value;
            }
            
            // A result with no columns has no first column to take the value from.
            if(lookupView.Table.Columns.Count<=0)
            {
                return value;
            }

            using(LookupViewer lookupViewer= new LookupViewer())
            {
                if(lookupView!=null)
                {
                    lookupViewer.DataSource= lookupView;
                }
                
                // Any dialog result other than OK keeps the original value.
                if (service.ShowDialog(lookupViewer) == DialogResult.OK)
                {
                    DataRowView dataRowView= (DataRowView)lookupViewer.CurrentRow;
                    
                    if (dataRowView != null)
                    {
                        // Only the first column of the selected row becomes the new value,
                        // converted to string.
                        value= Convert.ToString(dataRowView[0]);
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Modal editing, which gives the grid its "..." button, is offered only for string-typed
        /// properties exposed by DefinePropertyDescriptor. All other properties fall back to the
        /// base style.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if(context!=null && context.Instance!=null && context.PropertyDescriptor!=null && context.PropertyDescriptor is  DefinePropertyDescriptor)
            {
                if(context.PropertyDescriptor.PropertyType==typeof(string))
                {
                    return UITypeEditorEditStyle.Modal;            
                }
            }

            return base.GetEditStyle(context);
        }
    }
}
