/*
 * Adds a DataGridView extension that switches on the grid's double buffering.
 */
using System.Windows.Forms;

namespace ZaldeVel.Class
{
    internal static class DataGridViewExtensions
    {
        public static void EnableDoubleBuffering(this DataGridView dgv)
        {
            // DoubleBuffered is a protected property, so it is set through reflection on this grid
            // instance using the NonPublic and Instance binding flags.
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null,
                dgv,
                new object[] { true });
        }
    }

}
