/*
 * A modal dialog for choosing one product and entering its quantity, serial number and warranty.
 * On load, if mId is zero it opens the product list at once, and a nonzero pick is loaded through
 * Przepisz, which enables the quantity box and the add button. If mId is already nonzero at load,
 * the boxes are filled from the preset properties instead. After closing, callers read the
 * properties and Zapisane. Window position is restored on load and saved on close under
 * nazwaFormy.
 */
#pragma warning disable IDE1006 // Naming Styles

using System.Drawing;
using System.Windows.Forms;

namespace ZaldeVel.Sprzedaz;

internal partial class fDodajTowarNr : Form
{
    /// <summary>
    /// Key under which ObslugaFormy reads and writes this window's saved position.
    /// </summary>
    private readonly string nazwaFormy = "DTow";

    /// <summary>
    /// Shared by Load and btLista_Click so one list window is reused, and recreated once disposed.
    /// </summary>
    private ZaldeVel.Towary.fListaTowarow? mListaTowarow;
    private bool czyBrutto;

    private int m_Id;
    public int mId
    {
        get
        {
            return m_Id;
        }

        set
        {
            m_Id = value;
        }
    }

    private decimal mIlosc;
    public decimal Ilosc
    {
        get
        {
            return mIlosc;
        }
        set
        {
            mIlosc = value;
        }
    }

    private string mNrSeryjny;
    public string NrSeryjny
    {
        get { return mNrSeryjny; }
        set { mNrSeryjny = value; }
    }
    private string mNazwa;
    public string Nazwa
    {
        get
        {
            return mNazwa;
        }
        set
        {
            mNazwa = value;
        }
    }

    private string mKod;
    public string Kod
    {
        get
        {
            return mKod;
        }
        set
        {
            mKod = value;
        }
    }

    /// <summary>
    /// Set true only by btDodaj_Click and false by btAnuluj_Click; closing through the title bar
    /// leaves the earlier value, false by default.
    /// </summary>
    private bool mZapisane;
    public bool Zapisane
    {
        get
        {
            return mZapisane;
        }
    }

    private string mGw;
    public string Gw
    {
        get { return mGw; }
        set { mGw = value; }
    }

    private void btAnuluj_Click(object sender, EventArgs e)
    {
        mZapisane = false;
        Close();
    }

    private void txtNazwa_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            e.Handled = true;
            txtIlosc.Focus();
        }
    }


    private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            e.Handled = true;
            txtIlosc.Focus();
        }
    }

    /// <summary>
    /// A live list is refreshed with NoweDane before reuse, while a disposed one is replaced. The
    /// chosen id comes from mId_, and zero means nothing was picked. In that case mId becomes zero
    /// but the boxes keep the previously shown product.
    /// </summary>
    private void btLista_Click(object sender, EventArgs e)
    {
        try
        {
            // Before the first opening the field is null, so this access throws and the catch
            // block creates and shows a new list.
            if (mListaTowarow.IsDisposed)
            {
                mListaTowarow = null;
                mListaTowarow = new ZaldeVel.Towary.fListaTowarow();
            }
            else
            {
                mListaTowarow.NoweDane();
            }
            mListaTowarow.Uzyj = true;
            mListaTowarow.ShowDialog(this);
        }
        catch
        {
            mListaTowarow = new ZaldeVel.Towary.fListaTowarow();
            mListaTowarow.Uzyj = true;
            mListaTowarow.ShowDialog(this);
        }
        mId = mListaTowarow.mId_;
        if (mId != 0)
        {
            Przepisz();
            txtIlosc.Enabled = true;
            btDodaj.Enabled = true;
        }
        txtNazwa.Focus();

    }

    /// <summary>
    /// Resets every property and box; the quantity box shows "1" while Ilosc is set to 0 until
    /// Dodaj reads the box.
    /// </summary>
    public void Wyczysc()
    {
        cTowary c = new cTowary();

        mId = 0;
        Nazwa = "";
        Kod = "";
        Ilosc = 0m;
        txtKod.Text = Kod;
        txtNazwa.Text = Nazwa;
        txtIlosc.Text = "1";
        txtNrSeryjny.Text = "";
        txtGw.Text = "";
        Gw = "";
        NrSeryjny = "";
    }

    /// <summary>
    /// Loads the product named by mId through CzyJest and copies its nazwa and indeks. Serial
    /// number and warranty boxes take the current property values rather than being cleared.
    /// </summary>
    public void Przepisz()
    {
        var cTow = new cTowary { id = mId };
        cTow.CzyJest();
        Nazwa = cTow.nazwa;
        Kod = cTow.indeks;
        Ilosc = 1;

        txtKod.Text = Kod;
        txtNazwa.Text = Nazwa;
        txtNrSeryjny.Text = NrSeryjny;
        txtGw.Text = Gw;
        txtIlosc.Text = "1";

    }

    /// <summary>
    /// Kod is not reread because its box is disabled. Any text Convert.ToDecimal rejects, such as
    /// "" or "abc", gives a quantity of 1.
    /// </summary>
    private void btDodaj_Click(object sender, EventArgs e)
    {
        Nazwa = txtNazwa.Text;
        NrSeryjny = txtNrSeryjny.Text;
        Gw = txtGw.Text;



        try
        {
            Ilosc = Convert.ToDecimal(txtIlosc.Text);
        }
        catch
        {
            Ilosc = 1;
        }

        mZapisane = true;
        Close();
    }

    private void fDodajTowarNr_Load(object sender, EventArgs e)
    {
        var OF = new Class.ObslugaFormy(this, nazwaFormy);
        OF.OdczytaniePozycji();


        czyBrutto = mDanePodstawowe.mParametry.CzyJestLogiczna("brutto", 0);
        if (mId != 0)
        {
            txtNazwa.Text = Nazwa;
            txtKod.Text = Kod;
            txtIlosc.Text = Ilosc.ToString();
            txtNrSeryjny.Text = NrSeryjny;
            txtGw.Text = Gw;
            txtIlosc.Enabled = true;
            btDodaj.Enabled = true;
        }
        else
        {
            try
            {
                // Unlike btLista_Click, an existing list is shown without NoweDane.
                if (mListaTowarow.IsDisposed)
                {
                    mListaTowarow = null;
                    mListaTowarow = new ZaldeVel.Towary.fListaTowarow();
                }
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            catch
            {
                mListaTowarow = new ZaldeVel.Towary.fListaTowarow();
                mListaTowarow.Uzyj = true;
                mListaTowarow.ShowDialog(this);
            }
            mId = mListaTowarow.mId_; if (mId != 0)
            {
                Przepisz();
                txtIlosc.Enabled = true;
                btDodaj.Enabled = true;
            }
            txtIlosc.Focus();
        }

    }

    private void txtNrSeryjny_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            e.Handled = true;
            txtGw.Focus();
        }
    }

    private void txtGw_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            e.Handled = true;
            btDodaj.Focus();
        }
    }

    private void fDodajTowarNr_FormClosed(object sender, FormClosedEventArgs e)
    {
        var OF = new Class.ObslugaFormy(this, nazwaFormy);
        OF.ZapiszPozycji();
    }

    /// <summary>
    /// Runs on every activation, including when the form regains focus after the list dialog
    /// closes.
    /// </summary>
    private void fDodajTowarNr_Activated(object sender, EventArgs e)
    {
        txtNazwa.Focus();
    }

    /// <summary>
    /// The simulated Tab moves focus by tab order, from quantity (10) to the serial number box
    /// (11).
    /// </summary>
    private void txtIlosc_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == 13)
        {
            e.Handled = true;
            SendKeys.Send("{TAB}");
        }

    }
}
