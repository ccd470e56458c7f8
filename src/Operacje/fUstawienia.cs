/*
 * Runs the settings window: a tree on the left lists settings pages, and a panel on the right
 * hosts the page for the selected node. On load, fUstawienia_Load calls WprowadzDoDrzewa once for
 * each document group that the flags in mDanePodstawowe allow. Each call adds one group node under
 * the second root node, with one child per document type read through cTypDok and tagged with that
 * type's id. Drzewo_AfterSelect turns the selected node's Tag into a form and embeds it in the
 * panel: a numbering page for a type id, a fSlownik with a Typ number, or a class found by name.
 * Load ends by selecting the first settings page, and the same nazwaFormy value is handed to
 * ObslugaFormy on load and on close.
 */
using ZaldeVel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZaldeVel.Class;
using ZaldeVel.Slowniki;

namespace ZaldeVel.Operacje
{
    partial class fUstawienia : Form
    {
        /// <summary>
        /// Passed to ObslugaFormy both when the form loads and when it closes, so the read and the
        /// save work with the same name.
        /// </summary>
        readonly string nazwaFormy = "ust";

        public fUstawienia()
        {
            // Only builds the designer layout; the document-type nodes under Numeracja are added
            // later in fUstawienia_Load, not here.
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles every selection in Drzewo, including the one made in code at the end of
        /// fUstawienia_Load. A Tag containing '_' is split into a prefix and a number, and any
        /// other Tag is treated as a class name. Any exception inside the try is swallowed by the
        /// empty catch, so the panel keeps its previous page. This includes selecting a node with
        /// no Tag, such as the group nodes and the Parametry, Numeracja and Słowniki roots.
        /// </summary>
        private void Drzewo_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Width is read once, before the old page is cleared, and given to the new page so it
            // fills the panel's width at the moment of selection; later width changes are followed
            // through the Right anchor set on the page.
            int pw = this.Panel.Size.Width;

            try
            {
                // Tag.ToString() on a node whose Tag is null throws and jumps to the catch; a Tag
                // that is an empty string skips all work without an exception.
                if (this.Drzewo.SelectedNode.Tag.ToString() != "")
                {

                    string Tag = this.Drzewo.SelectedNode.Tag.ToString();
                    Form frm;
                    // Numbering pages and dictionaries carry a '_' in the Tag; Tags without one,
                    // such as fUstawieniaProgramy or fUstawieniaSzablon, go to the reflection
                    // branch below.
                    if (Tag.IndexOf("_") != -1)
                    {
                        // Example: "fUstawieniaNumeracja_12" splits into "fUstawieniaNumeracja"
                        // and "12"; only the first two parts are read, so a prefix must not itself
                        // contain '_'.
                        string[] splittag = Tag.Split('_');
                        // Only the numbering prefix is tested here; any other prefix, including
                        // fSlownik, falls through to the switch below.
                        if (splittag[0] == "fUstawieniaNumeracja")
                        {
                            fUstawieniaNumeracja fUstawieniaNumeracja = new fUstawieniaNumeracja();
                            // The second part is the document type id written by WprowadzDoDrzewa.
                            // Convert.ToInt16 throws on non-numeric text or on a value outside
                            // -32768..32767, and the catch then leaves the panel unchanged,
                            // because clearing happens only after this call.
                            fUstawieniaNumeracja.Ustaw(Convert.ToInt16(splittag[1]));
                            frm = fUstawieniaNumeracja;
                            // A Form can only be added to another control's Controls collection
                            // once TopLevel is false; with TopLevel still true, Panel.Controls.Add
                            // throws.
                            frm.TopLevel = false;
                            frm.AutoScroll = false;
                            // Removing the previous page first means the panel holds just the
                            // newly added form after these two lines.
                            Panel.Controls.Clear();
                            Panel.Controls.Add(frm);
                            // Width is set after the page joins the panel and before Show, so the
                            // page is sized to the panel when it first appears.
                            frm.Width = pw;
                            // There is no Bottom anchor: the page stretches sideways with the
                            // panel but keeps its own height, and the panel's AutoScroll lets a
                            // taller page scroll.
                            frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                            frm.Show();
                        }
                        else
                        {


                            // Dictionary Tags are matched as whole strings, not by their split
                            // number. The designer nodes use fSlownik_0, _2, _4 and _6, and
                            // fUstawienia_Load adds fSlownik_5 only when modulCMR equals 1. A
                            // fSlownik_ Tag with any other number matches no case, so nothing is
                            // shown and the old page stays.
                            switch (Tag)
                            {
                                case "fSlownik_0":
                                    {
                                        // The number after '_' becomes fSlownik.Typ; for example,
                                        // fSlownik_0 on the Stawki VAT node gives Typ 0. Each case
                                        // repeats the same hosting steps as the numbering branch.
                                        frm = new fSlownik { Typ = 0 };
                                        frm.TopLevel = false;
                                        frm.AutoScroll = false;
                                        Panel.Controls.Clear();
                                        Panel.Controls.Add(frm);
                                        frm.Width = pw;
                                        frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                                        frm.Show();
                                        break;
                                    }
                                case "fSlownik_2":
                                    {
                                        frm = new fSlownik { Typ = 2 };
                                        frm.TopLevel = false;
                                        frm.AutoScroll = false;
                                        Panel.Controls.Clear();
                                        Panel.Controls.Add(frm);
                                        frm.Width = pw;
                                        frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                                        frm.Show();
                                        break;
                                    }
                                case "fSlownik_4":
                                    {
                                        frm = new fSlownik { Typ = 4 };
                                        frm.TopLevel = false;
                                        frm.AutoScroll = false;
                                        Panel.Controls.Clear();
                                        Panel.Controls.Add(frm);
                                        frm.Width = pw;
                                        frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                                        frm.Show();
                                        break;
                                    }
                                // Reachable only through the Opakowanie child node that
                                // fUstawienia_Load adds when modulCMR equals 1.
                                case "fSlownik_5":
                                    {
                                        frm = new fSlownik { Typ = 5 };
                                        frm.TopLevel = false;
                                        frm.AutoScroll = false;
                                        Panel.Controls.Clear();
                                        Panel.Controls.Add(frm);
                                        frm.Width = pw;
                                        frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                                        frm.Show();
                                        break;
                                    }
                                // Reached from the Państwa node in the designer tree; same hosting
                                // steps, with Typ 6.
                                case "fSlownik_6":
                                    {
                                        frm = new fSlownik { Typ = 6 };
                                        frm.TopLevel = false;
                                        frm.AutoScroll = false;
                                        Panel.Controls.Clear();
                                        Panel.Controls.Add(frm);
                                        frm.Width = pw;
                                        frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                                        frm.Show();

                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {


                        // A Tag without an underscore must be the exact name of a Form class in
                        // namespace ZaldeVel.Operacje that has a parameterless constructor, e.g.
                        // "fUstawieniaSzablon". If the name does not resolve, Type.GetType returns
                        // null and CreateInstance throws, and the catch leaves the panel
                        // unchanged.
                        frm = (Form)Activator.CreateInstance(Type.GetType("ZaldeVel.Operacje." + Drzewo.SelectedNode.Tag.ToString())!);
                        // Embedded the same way as the other pages: TopLevel is turned off before
                        // adding, the previous page is cleared, and the width is taken from the
                        // panel.
                        frm.TopLevel = false;
                        frm.AutoScroll = false;
                        Panel.Controls.Clear();
                        Panel.Controls.Add(frm);
                        frm.Width = pw;
                        frm.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
                        // Show on a form that is no longer top-level makes it visible inside the
                        // panel instead of in a separate window.
                        frm.Show();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// ta funkcja pobiera listę dokumentów z bazy danych
        /// i ustawia drzewo fUstawienia
        /// </summary>
        private void WprowadzDoDrzewa(string Typ)
        {
            // Builds one group under the Numeracja root for the group code in Typ and fills it
            // from the cTypDok records whose rodzaj matches. Every child gets the Tag
            // "fUstawieniaNumeracja_" + id, which Drzewo_AfterSelect splits to open the numbering
            // page for that id. Whether a record becomes a node depends on its Skrot and on flags
            // in mDanePodstawowe.
            cTypDok TypDok = new cTypDok(0);

            string label = "";
            // Group codes map to captions; a code not listed here, such as "5", leaves the caption
            // empty, but the group node is still added.
            switch (Typ)
            {
                case "0":
                    label = "Sprzedaż";
                    break;
                case "1":
                    label = "Zakupy";
                    break;
                case "3":
                    label = "Finanse";
                    break;
                case "4":
                    label = "Inne";
                    break;
                case "6":
                    label = "Oferty";
                    break;
                case "2":
                    label = "WZ";
                    break;
                case "7":
                    label = "CMR";
                    break;
                case "8":
                    label = "Potwierdzenie wywozu";
                    break;
            }

            // The group node gets no Tag, so selecting it ends in the catch of Drzewo_AfterSelect
            // and changes nothing.
            TreeNode nNode1 = new TreeNode(label);
            // Index 1 is the Numeracja root, which relies on the designer's root order: Parametry,
            // Numeracja, Szablon, Słowniki. Groups appear in the order in which fUstawienia_Load
            // calls this method.
            Drzewo.Nodes[1].Nodes.Add(nNode1);

            // Typ is inserted into the condition text as it is, so it has to be a bare number;
            // fUstawienia_Load passes only fixed codes.
            TypDok.OdswiezZWarunkiem(" rodzaj =  " + Typ + " ", "id");
            // Places the cursor on the first record; the loop advances it with nastepnyRekord and
            // runs while czyPoczatek returns false.
            TypDok.pierwszyRekord();
            // Reused for each added child; nothing reads it after the loop.
            TreeNode trnode = null;

            // A group whose records all fail their conditions stays in the tree as a node with no
            // children.
            while (!TypDok.czyPoczatek())
            {
                // Each listed Skrot has its own caption and condition, and a record whose
                // condition fails is skipped. A Skrot with no case here falls to default, which
                // always adds it under its stored nazwa with no flag check.
                switch (TypDok.Skrot)
                {
                    // The sales invoice appears only when ZwolnienieZVAT is false; PRO and PROPLUS
                    // are not checked here.
                    case "FV":
                        if (mDanePodstawowe.ZwolnienieZVAT == false)
                        {
                            label = "Faktura";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;

                    // Needs both ZwolnienieZVAT false and PRO equal to 1, the same pair of checks
                    // that most of the VAT-specific types below use.
                    case "FM":
                        // faktura VAT marży
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Faktura marża";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // PROPLUS > 0 gates FZ, WZ, ZAM, OFE, OFW, ZAL, KFZ and KZAL; any positive
                    // value passes.
                    case "FZ":
                        // faktura zakupu
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Faktura zakupu";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "WZ":
                        // list wdania
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Wydanie z magazynu";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "GW":
                        // garnacja
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Gwarancja";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "KP":
                        // kasa przyjmie
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Kasa przyjmie";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // KW, BP and BW test PROPLUS == 1 rather than > 0, so a PROPLUS value above 1
                    // hides them while the > 0 types still show. Their caption is the record's own
                    // nazwa.
                    case "KW":
                        // kasa wyda
                        if (mDanePodstawowe.PROPLUS == 1)
                        {
                            label = TypDok.nazwa;
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "BP":
                        // bank przyjmie
                        if (mDanePodstawowe.PROPLUS == 1)
                        {
                            label = TypDok.nazwa;
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "BW":
                        // bank wyda
                        if (mDanePodstawowe.PROPLUS == 1)
                        {
                            label = TypDok.nazwa;
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "KFV":
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Faktura korygująca";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;

                    case "FPV":
                        
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Proforma";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                            
                        break;

                    case "KFM":
                        // kifa VAT marży
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Faktura korygująca marża";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "ZAM":
                        // zamówienie
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Zamówienie";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "WDT":
                        // WDT
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Wewnątrzwspólnotowa dostawa towaru";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "NOT":
                        // nota korygująca
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Nota korygująca";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "OFE":
                        //  oferta
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Oferta";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "OFW":
                        //  oferta walutowa
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Oferta walutowa";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "FVW":
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Faktura walutowa";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "PFW":
                        // proforma waluotwa
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Proforma walutowa";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // CMR and PWYT depend on modulCMR, not on PRO or PROPLUS.
                    case "CMR":
                        // CMR
                        if (mDanePodstawowe.modulCMR > 0)
                        {
                            label = "List przewozowy";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "PAR":
                        // Paragon
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Paragon";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // When ZwolnienieZVAT is false the caption becomes "Proforma bez VAT"; when it
                    // is true the caption stays "Proforma". FPV is hidden in that second case, so
                    // FPV and PRR never show the same text.
                    case "PRR":
                        // proforma bez VAT
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Proforma";
                            if (mDanePodstawowe.ZwolnienieZVAT == false)
                            {
                                label += " bez VAT";
                            }
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "ZAL":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Faktura zaliczkowa";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "KFZ":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Korekta faktury zakupu";
                            trnode= new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "RUP":
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Rachunek uproszczony";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // RAC has no flag check and is always added. With ZwolnienieZVAT false it
                    // reads "Faktura bez VAT" and with true it reads "Faktura"; the FV case adds
                    // nothing in the second case, so the two captions never coincide.
                    case "RAC":
                        label = "Faktura";
                        if (mDanePodstawowe.ZwolnienieZVAT == false)
                        {
                            label += " bez VAT";
                        }
                        trnode = new TreeNode(label);
                        trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                        nNode1.Nodes.Add(trnode);
                        break;
                    case "KRU":
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Korekta rachunku uproszczonego";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // KPA and KRA share one body and pick the caption from Skrot. " bez VAT" is
                    // added only for KRA, so with ZwolnienieZVAT false the nodes read "Korekta
                    // faktury bez VAT" and "Korekta paragonu".
                    case "KPA":
                    case "KRA":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            if (TypDok.Skrot == "KRA")
                            {
                                label = "Korekta faktury";
                            }
                            else
                            {
                                label = "Korekta paragonu";
                            }
                            if (TypDok.Skrot == "KRA" && mDanePodstawowe.ZwolnienieZVAT == false)
                            {
                                label += " bez VAT";
                            }
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "KWDT":
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Wewnątrzwspólnotowa korekta dostawy towaru";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "PWYT":
                        // potwierdzenie wywozu
                        if (mDanePodstawowe.modulCMR > 0)
                        {
                            label = "Potwierdzenie wywozu";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;

                    case "KFVW":
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PRO == 1)
                        {
                            label = "Korekta faktury walutowej";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "KZAL":
                        if (mDanePodstawowe.PROPLUS > 0)
                        {
                            label = "Faktura zaliczkowa korygująca";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // Shares its base caption with KFVW. With ZwolnienieZVAT false it becomes
                    // "Korekta faktury walutowej bez VAT", and when ZwolnienieZVAT is true KFVW is
                    // hidden, so the two never show the same text.
                    case "KRAW":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Korekta faktury walutowej";
                            if (mDanePodstawowe.ZwolnienieZVAT == false)
                            {
                                label += " bez VAT";
                            }
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // The OSS types need PROPLUS exactly 1 as well as ZwolnienieZVAT false.
                    case "FVWOSS":
                        // faktura walutowa OSS
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PROPLUS == 1)
                        {
                            label = "Faktura walutowa OSS";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    case "KFVWOSS":
                        // korekta faktury walutowej OSS
                        if (mDanePodstawowe.ZwolnienieZVAT == false && mDanePodstawowe.PROPLUS == 1)
                        {
                            label = "Korekta faktury walutowej OSS";
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    // Mirrors KRAW against FVW: with ZwolnienieZVAT false it reads "Faktura
                    // walutowa bez VAT" next to FVW's "Faktura walutowa", and when ZwolnienieZVAT
                    // is true only this node, without the suffix, can appear.
                    case "RAW":
                        if (mDanePodstawowe.PRO == 1)
                        {
                            label = "Faktura walutowa";
                            if (mDanePodstawowe.ZwolnienieZVAT == false)
                            {
                                label += " bez VAT";
                            }
                            trnode = new TreeNode(label);
                            trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                            nNode1.Nodes.Add(trnode);
                        }
                        break;
                    default:
                        label = TypDok.nazwa;
                        trnode = new TreeNode(label);
                        trnode.Tag = "fUstawieniaNumeracja_" + TypDok.id;
                        nNode1.Nodes.Add(trnode);
                        break;
                }
                // Runs on every pass, including when a case adds no node, so that the loop moves
                // on to the next record.
                TypDok.nastepnyRekord();
            }
        }

        /// <summary>
        /// Builds the dynamic part of the tree before any page is chosen. The group calls run first
        /// so Numeracja is filled, then the roots are expanded, the optional Opakowanie root is
        /// appended, and the first page is selected.
        /// </summary>
        private void fUstawienia_Load(object sender, EventArgs e)
        {
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            // Called with the same nazwaFormy as in fUstawienia_FormClosed, before the tree is
            // filled.
            obsluga.OdczytaniePozycji();

            // Sales ("0") is always listed. The calls below add Zakupy and Oferty when PROPLUS >
            // 0, Finanse and Inne when PRO > 0, WZ when modulWZ > 0, and CMR plus Potwierdzenie
            // wywozu when modulCMR > 0. The call order fixes the group order; with every flag set
            // it is Sprzedaż, Zakupy, Finanse, Oferty, WZ, CMR, Potwierdzenie wywozu, Inne.
            WprowadzDoDrzewa("0");

            if (mDanePodstawowe.PROPLUS > 0)
            {
                WprowadzDoDrzewa("1");
            }
            if (mDanePodstawowe.PRO > 0)
            {
                WprowadzDoDrzewa("3");
            }
            if (mDanePodstawowe.PROPLUS > 0)
            {
                WprowadzDoDrzewa("6");
            }
            if (mDanePodstawowe.modulWZ > 0)
            {
                WprowadzDoDrzewa("2");
            }
            if (mDanePodstawowe.modulCMR > 0)
            {
                WprowadzDoDrzewa("7");
                WprowadzDoDrzewa("8");
            }
            if (mDanePodstawowe.PRO > 0)
            {
                WprowadzDoDrzewa("4");
            }
            // Parametry is always expanded; Słowniki, the root at index 3, is expanded only when
            // PRO > 0.
            this.Drzewo.Nodes[0].Expand();
            if (mDanePodstawowe.PRO > 0)
            {
                this.Drzewo.Nodes[3].Expand();
            }

            // Tests modulCMR == 1, while the CMR groups above need only > 0, so a larger modulCMR
            // value shows the CMR numbering but not this node.
            if (mDanePodstawowe.modulCMR == 1)
            {
                // Appended after the four designer roots, so it lands at index 4, which the next
                // line depends on. The root itself has no Tag; only its child opens a page.
                this.Drzewo.Nodes.Add("Opakowanie");
                TreeNode nNode1 = this.Drzewo.Nodes[4];
                
                TreeNode trnode = new TreeNode("Opakowanie");
                // Matched by the fSlownik_5 case in Drzewo_AfterSelect, which opens fSlownik with
                // Typ 5.
                trnode.Tag = "fSlownik_5";
                nNode1.Nodes.Add(trnode);
           }

            // Setting SelectedNode raises AfterSelect, so the Programu node, with Tag
            // fUstawieniaProgramy, goes through the reflection branch and is shown in the panel as
            // the opening page.
            this.Drzewo.SelectedNode = this.Drzewo.Nodes[0].Nodes[0];


        }

        private void fUstawienia_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObslugaFormy obsluga = new ObslugaFormy(this, nazwaFormy);
            // Runs after the form has closed, through ObslugaFormy built with the same nazwaFormy
            // that fUstawienia_Load used for OdczytaniePozycji.
            obsluga.ZapiszPozycji();
        }



    }
}
