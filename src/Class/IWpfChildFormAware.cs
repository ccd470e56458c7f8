namespace ZaldeVel.Class
{
    /// <summary>
    /// Interface for WPF UserControls that can be hosted in WindowsFormsHost
    /// and receive lifecycle notifications from the host form.
    /// </summary>
    internal interface IWpfChildFormAware
    {
        /// <summary>
        /// Called when the host form's Load event fires.
        /// Use this for async data loading after the control is fully initialized.
        /// </summary>
        void OnHostLoaded();

        /// <summary>
        /// Called when the host form is about to close.
        /// Return false to cancel the close operation.
        /// </summary>
        bool OnHostClosing();

        /// <summary>
        /// Called when the host form closes.
        /// Use this for cleanup operations.
        /// </summary>
        void OnHostClosed();

        /// <summary>
        /// Set by the host form to allow the WPF control to close its host.
        /// </summary>
        Action? CloseHost { get; set; }
    }
}
