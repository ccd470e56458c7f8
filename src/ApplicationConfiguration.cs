/*
 * Turns on Windows Forms visual styles and GDI text rendering, which must happen before any window
 * is created.
 */
namespace ZaldeVel;

static class ApplicationConfiguration
{
    public static void Initialize()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
    }
}
