/*
 * Hosts a WPF element in a WinForms form through an ElementHost. The view and its DataContext are
 * collected as targets when they implement IWpfChildFormAware. Targets are told when the form
 * loads, asked on closing whether to cancel, told when it has closed, and given a delegate that
 * closes the form. On load the form restores its position from settings through ObslugaFormy under
 * nazwaFormy and enforces a minimum size; on closing it saves the position before asking the
 * targets.
 */
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;

using ZaldeVel.Properties;

namespace ZaldeVel.Class
{
    internal class WpfChildForm : System.Windows.Forms.Form
    {
        private readonly System.Windows.Forms.Integration.ElementHost _host;
        private readonly List<IWpfChildFormAware> _awareTargets = new();
        /// <summary>
        /// Passed to ObslugaFormy as the key suffix; the default "" makes every unnamed form share
        /// the keys left, top, height and width.
        /// </summary>
        private string nazwaFormy;

        public System.Windows.UIElement View
        {
            // Setting View rewires lifecycle targets and wraps a Page in a Frame as the
            // constructor does.
            get => _host.Child;
            set
            {
                _host.Child = WrapIfNeeded(value);
                // WireLifecycle gets the unwrapped value, so for a Page the Page and its
                // DataContext are inspected, not the Frame.
                WireLifecycle(value);
            }
        }

        public WpfChildForm(System.Windows.UIElement view, string? title = null, string nazwaFormy = "", System.Drawing.Size? clientSize = null)
        {
            this.nazwaFormy = nazwaFormy;
            Icon = Resources.a2;
            Text = title ?? view.GetType().Name;

            // With WinForms auto-scaling off, the sizes below are scaled only by the factor from
            // CalculateScaleFactor.
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
            float scalefaktor = mDanePodstawowe.CalculateScaleFactor(this);
            if (clientSize == null)
            {
                // Jeżeli nie przekazano clientSize – użyj rozmiarów domyślnych, przeskalowanych

                this.Width = (int)(800 * scalefaktor);
                this.Height = (int)(500 * scalefaktor);
            }
            else
            {
                // Jeżeli przekazano clientSize, ustawiamy rozmiar klienta z uwzględnieniem obramowania
                this.Width = (int)(clientSize.Value.Width * scalefaktor);
                // Width takes the client width as given, while height gets 30 extra scaled pixels,
                // e.g. 600 by 400 at factor 1.5 gives 900 by 645.
                this.Height = (int)(clientSize.Value.Height * scalefaktor+30*scalefaktor); // dodajemy margines
            }

            _host = new System.Windows.Forms.Integration.ElementHost
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
                BackColor = System.Drawing.Color.White,
                Child = WrapIfNeeded(view)
            };

            Controls.Add(_host);
            WireLifecycle(view);

            Load += (_, _) => NotifyLoaded();
            FormClosing += OnFormClosing;
            FormClosed += (_, _) => NotifyClosed();
        }
        private void ApplyWpfScaling(System.Windows.UIElement element)
        {
            if (element == null)
                return;

            var factor = mDanePodstawowe.CalculateScaleFactor(this);

            double fontScaleFactor = 1.0;
            // Fonts are only ever shrunk: factors below 1.5 keep 1.0, factors from 1.5 up to 1.75
            // give 0.95, and 1.75 and above gives 0.9; the clamp keeps the result between 0.5 and
            // 1.0, e.g. factor 1.6 turns FontSize 12 into 11.4.
            if (factor <= 1.0)
                fontScaleFactor = 1.0;
            else if (factor > 1.0 && factor < 1.5)
                fontScaleFactor = 1.0;
            else if (factor >= 1.5 && factor < 1.75)
                fontScaleFactor = 0.95;
            else if (factor >= 1.75 && factor < 2.0)
                fontScaleFactor = 0.9;
            else
                fontScaleFactor = 0.9;
            fontScaleFactor = Math.Max(0.5, Math.Min(1.0, fontScaleFactor));

            // Use FrameworkElement to access DataContext and other UI-related properties
            System.Windows.FrameworkElement? rootElement = null;

            // For a Frame the walk starts at its Content, so a Page wrapped by WrapIfNeeded is
            // scaled from the Page itself.
            if (element is System.Windows.Controls.Frame frame && frame.Content is System.Windows.FrameworkElement frameFraElement)
            {
                rootElement = frameFraElement;
            }
            else if (element is System.Windows.FrameworkElement fe)
            {
                rootElement = fe;
            }

            if (rootElement != null)
            {
                // Create a HashSet to keep track of processed elements
                var processedElements = new HashSet<System.Windows.DependencyObject>();
                ScaleFontsRecursively(rootElement, fontScaleFactor, processedElements);
            }
        }

        /// <summary>
        /// FontSize is multiplied in place and each ApplyWpfScaling call uses a new set, so a
        /// second call compounds the change, e.g. 12 at 0.9 twice becomes 9.72.
        /// </summary>
        private void ScaleFontsRecursively(System.Windows.DependencyObject parent, double fontScaleFactor, HashSet<System.Windows.DependencyObject> processedElements)
        {
            if (parent == null)
                return;

            // Check if the element has already been processed
            if (!processedElements.Add(parent))
                return;

            // Adjust the FontSize for controls that support it
            if (parent is Control control && !double.IsNaN(control.FontSize) && control.FontSize > 0)
            {
                // Scale the font size
                control.FontSize *= fontScaleFactor;
            }
            else if (parent is TextBlock textBlock && !double.IsNaN(textBlock.FontSize) && textBlock.FontSize > 0)
            {
                // Scale the font size for TextBlock
                textBlock.FontSize *= fontScaleFactor;
            }
            else if (parent is TextElement textElement && !double.IsNaN(textElement.FontSize) && textElement.FontSize > 0)
            {
                // Scale the font size for TextElement (used in Run, Bold, Italic, etc.)
                textElement.FontSize *= fontScaleFactor;
            }
            else if (parent is Button button && !double.IsNaN(button.FontSize) && button.FontSize > 0)
            {
                // Scale the font size for Button
                button.FontSize *= fontScaleFactor;
            }

            // Recursively process child elements in the visual tree
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                // Children are reached three ways: visual children, ContentPresenter.Content and
                // ContentControl.Content. An element found by more than one route is scaled once,
                // because processedElements rejects the repeat.
                var child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                ScaleFontsRecursively(child, fontScaleFactor, processedElements);
            }

            // Recursively process content in ContentPresenter
            if (parent is ContentPresenter contentPresenter && contentPresenter.Content is System.Windows.DependencyObject content)
            {
                ScaleFontsRecursively(content, fontScaleFactor, processedElements);
            }

            // Recursively process logical content if the element is a ContentControl (like DataTemplate)
            if (parent is ContentControl contentControl && contentControl.Content is System.Windows.DependencyObject contentControlContent)
            {
                ScaleFontsRecursively(contentControlContent, fontScaleFactor, processedElements);
            }
        }

        private System.Windows.UIElement WrapIfNeeded(System.Windows.UIElement element)
        {
            // WPF lets a Page live only inside a Window or Frame, so a Page gets a new Frame
            // before it enters the ElementHost; other elements are hosted as they are.
            if (element is Page page)
            {
                var frame = new Frame { Content = page };
                // Te flagi powodują, że pasek Back/Forward/Navigate jest niewidoczny.
                frame.NavigationUIVisibility = NavigationUIVisibility.Hidden;
                return frame;
            }
            return element;
        }

        private void WireLifecycle(System.Windows.UIElement? root)
        {
            // Clearing first means only the new root and its DataContext are notified after a View
            // change; the DataContext is read only now, so one assigned later is not picked up,
            // and a null root leaves no targets.
            _awareTargets.Clear();

            if (root is null) return;

            // 1) Sam root
            fm(root);

            // 2) Ew. opakowanie ViewModel w DataContext
            if (root is System.Windows.FrameworkElement fe)
                fm(fe.DataContext);
        }

        private void NotifyLoaded()
        {
            // Uses OdczytaniePozycji, the plain-key read, whatever MdiParent is. The saved
            // position is therefore applied before the minimum-size check and before OnHostLoaded.
            ObslugaFormy oknoPodatekDochodowy = new ObslugaFormy(this, nazwaFormy);
            oknoPodatekDochodowy.OdczytaniePozycji();
            UstawMinimalnyRozmiarOkna();
            // ToList iterates a snapshot, so a target that rewires the list during its callback,
            // for example by setting View, does not make the loop throw.
            foreach (var target in _awareTargets.ToList())
                target.OnHostLoaded();
        }

        private void OnFormClosing(object? sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            ObslugaFormy oknoPodatekDochodowy = new ObslugaFormy(this, nazwaFormy);
            // Position is saved before any target is asked, so it is stored even when a target
            // cancels closing.
            oknoPodatekDochodowy.ZapiszPozycji();
            foreach (var target in _awareTargets.ToList())
            {
                // The first target returning true cancels the close, and the remaining targets are
                // not called.
                if (target.OnHostClosing())
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        private void NotifyClosed()
        {
            foreach (var target in _awareTargets.ToList())
                target.OnHostClosed();
        }

        private void CloseSafely()
        {
            this.Close();
        }

        private void InitializeComponent()
        {
        }

        private void UstawMinimalnyRozmiarOkna()
        {
            float scalefaktor = mDanePodstawowe.CalculateScaleFactor(this);
            // The floor scales with the factor: at 1.0 a width of 200 or less becomes 400 and a
            // height of 50 or less becomes 300; at 1.5 a width of 300 or less becomes 600.
            if (this.Width <= (int)(200 * scalefaktor))
            {
                this.Width = (int)(400 * scalefaktor);
            }

            if (this.Height <= (int)(50 * scalefaktor))
            {
                this.Height = (int)(300 * scalefaktor);
            }
        }

        private void Host_Loaded(object? sender, EventArgs e)
        {
            NotifyLoaded();
        }

        private void Host_FormClosed(object? sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            NotifyClosed();
        }

        /// <summary>
        /// Registers obj only when it implements IWpfChildFormAware and gives it a CloseHost
        /// delegate that closes this form; a view that is its own DataContext is added twice and
        /// gets every notification twice.
        /// </summary>
        private void fm(object? obj)
        {
            if (obj is IWpfChildFormAware targetLocal)
            {
                targetLocal.CloseHost = () => CloseSafely();
                _awareTargets.Add(targetLocal);
            }
        }

    }

}
