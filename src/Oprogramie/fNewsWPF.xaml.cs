/*
 * Shows a news text inside a host that calls OnHostLoaded, OnHostClosing and OnHostClosed. The
 * control closes itself through the CloseHost delegate the host supplies. The text comes from the
 * conowego string resource.
 */
using System;
using System.IO;
using System.Reflection;
using ZaldeVel.Class;
using System.Windows.Controls;

namespace ZaldeVel.Oprogramie
{
    partial class fNewsWPF : System.Windows.Controls.UserControl, IWpfChildFormAware 
    {
        /// <summary>
        /// Set by the host; while it is null, the exit button does nothing.
        /// </summary>
        public Action? CloseHost { get; set; }

        public readonly string nazwaFormy = "news";

        public fNewsWPF()
        {
            InitializeComponent();
            }

        #region "Zdarzenia"
        private void btWyjscie_Click(System.Object sender, System.EventArgs e)
        {
            CloseHost?.Invoke();
        }
        #endregion

        public void OnHostLoaded()
        {
            try
            {
                LoadNewsContent();
            }
            catch
            {
                // ignore
            }
        }

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        public bool OnHostClosing()
        {
            return false;
        }

        public void OnHostClosed()
        {
        }

        /// <summary>
        /// The resource text is put into one Run, so any markup in it appears as literal
        /// characters. An empty resource leaves the box empty, and an exception shows the fallback
        /// message.
        /// </summary>
        private void LoadNewsContent()
        {
            try
            {
                string html = Properties.Resources.conowego?.ToString() ?? "";
                richTextBox.Document.Blocks.Clear();

                if (!string.IsNullOrEmpty(html))
                {
                    var paragraph = new System.Windows.Documents.Paragraph();
                    paragraph.Inlines.Add(new System.Windows.Documents.Run(html));
                    richTextBox.Document.Blocks.Add(paragraph);
                }
            }
            catch
            {
                richTextBox.Document.Blocks.Clear();
                var paragraph = new System.Windows.Documents.Paragraph();
                paragraph.Inlines.Add(new System.Windows.Documents.Run("Brak dostepnej zawartosci."));
                richTextBox.Document.Blocks.Add(paragraph);
            }
        }

        /// <summary>
        /// Looks for an embedded resource by exact, case-sensitive name. For example, "x.txt" in
        /// assembly "A" is looked up as "A.x.txt". Returns null when there is no match, and the
        /// caller must dispose a returned stream.
        /// </summary>
        public Stream GetResource(string filename)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            String resourceName = null;

            // Manifest resource names are prefixed with the assembly name.
            filename = asm.GetName().Name + "." + filename;

            foreach (var name in asm.GetManifestResourceNames())
            {
                resourceName = name;

                if (resourceName == filename)
                {
                    return asm.GetManifestResourceStream(resourceName);
                }
            }
            return null;
        }
    }
}
