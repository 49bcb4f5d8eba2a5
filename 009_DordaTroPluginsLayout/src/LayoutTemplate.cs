/*
 * Describes the "Layout" item type to the plugin host by giving it a fixed identity, a file
 * extension and dialog filter, an editor, and icons. The host asks this template for a LayoutHost
 * editor and for embedded icons by size. Its execution members run no work: they report no tasks
 * and supply no result control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;

using DordaTro.Common;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Layout.Forms;

namespace DordaTro.Plugins.Layout
{
    public class LayoutTemplate : ItemDataTemplate
    {
        public const string TemplateName = "Layout";
        public const string PythiaLayoutFilter = "Layout files (*.pythialayout)|*.pythialayout|All files (*.*)|*.*";
        public const string PythiaLayoutExtension = "pythialayout";

        /// <summary>
        /// Shared instance that needs no setup, because the constructor sets no state.
        /// </summary>
        public static readonly LayoutTemplate DefaultTemplate = new LayoutTemplate();

        public LayoutTemplate()
        {
        }

        public override Guid ID
        {
            // A new Guid is parsed from the same literal on every call, so the ID compares equal
            // across calls and instances.
            get { return new Guid("{C23D8138-CF32-4812-9752-8058EDA13B6E}"); }
        }

        public override string Name
        {
            get { return TemplateName; }
        }

        public override string Description
        {
            get { return "SQL Pythia Layout"; }
        }

        public override string Extension
        {
            get { return PythiaLayoutExtension; }
        }

        public override string FileDialogFilter
        {
            get { return PythiaLayoutFilter; }
        }

        public override string NewFileName
        {
            // New files take the template name as their default name.
            get { return TemplateName; }
        }

        public override BaseFrame CreateEditor()
        {
            return new LayoutHost();
        }

        /// <summary>
        /// Only sizes 16, 32 and 48 map to embedded images; any other size, such as 24, yields
        /// null.
        /// </summary>
        protected override Image LoadImage(int ImageSize)
        {
            switch (ImageSize)
            {
                case 16:
                    return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.form_16.png");

                case 32:
                    return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.form_32.png");

                case 48:
                    return Utils.GetEmbeddedResourceImage(Assembly.GetExecutingAssembly(), "Images.form_48.png");

                default:
                    return null;
            }   
        }

        #region Create & Execute

        public override void CreateNewFile(Stream stream)
        {
            base.CreateNewFile(stream);
        }

        private void CleanupExecute()
        {
        }

        public override void BeginExecute(TaskExecutionContext context)
        {
            // Begin and end both run the same cleanup step around an execution.
            CleanupExecute();
        }

        public override void EndExecute(TaskExecutionContext context)
        {
            CleanupExecute();
        }

        public override IList<TaskDescriptor> ListTaskDescriptors()
        {
            // A fresh empty list is returned on each call, so callers see no tasks and can change
            // it without affecting the template.
            List<TaskDescriptor> result = new List<TaskDescriptor>();

            return result;
        }

        public override Control CreateExecuteResultControl()
        {
            {
                // No result control is supplied, so callers receive null.
                return null;
            }
        }
        #endregion
    }
}
