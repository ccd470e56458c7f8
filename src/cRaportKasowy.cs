/*
 * Inserts and updates rows of the raport_kasowy table from the fields buffered in
 * cRaportKasowyPola. Both methods build column/value pairs and give them to ZapiszDoBazy: Dodaj
 * uses an empty filter, and Zapisz uses an id filter. With MySql == 1, each decimal has its
 * separator replaced by a dot and the date is written as yyyy-MM-dd.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZaldeVel
{
    internal class cRaportKasowy : cRaportKasowyPola
    {
        public void Dodaj()
        {
            // Only Dodaj guards against an empty name.
            if (string.IsNullOrEmpty(_nazwa))
            {
                return;
            }

            // The company id is written only on insert. The five amounts are each formatted the
            // same way; for example, a saldo of 100,5 becomes "100.5" under MySql. The new row's
            // id is not kept.
            object[,] dane = new object[,] { { cRaportKasowyPola.Pole_FIRMA, mDanePodstawowe.IDFirmy }, { cRaportKasowyPola.Pole_NAZWA, _nazwa }, { cRaportKasowyPola.Pole_TYP, _typ }, { cRaportKasowyPola.Pole_DATA, mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString() }, { cRaportKasowyPola.Pole_SALDO, mDanePodstawowe.MySql == 1 ? _saldo.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _saldo.ToString() }, { cRaportKasowyPola.Pole_OTWARCIA, mDanePodstawowe.MySql == 1 ? _otwarcia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _otwarcia.ToString() }, { cRaportKasowyPola.Pole_ZAMKNIECIA, mDanePodstawowe.MySql == 1 ? _zamkniecia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _zamkniecia.ToString() }, { cRaportKasowyPola.Pole_WPLATY, mDanePodstawowe.MySql == 1 ? _wplaty.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wplaty.ToString() }, { cRaportKasowyPola.Pole_WYPLATY, mDanePodstawowe.MySql == 1 ? _wyplaty.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wyplaty.ToString() } };
            mDanePodstawowe.mDB.ZapiszDoBazy("raport_kasowy", dane, "");
        }

        public void Zapisz(int Id)
        {
            // With no name check, an update writes whatever _nazwa holds, including an empty or
            // null value.
            object[,] dane = new object[,] { { cRaportKasowyPola.Pole_NAZWA, _nazwa }, { cRaportKasowyPola.Pole_TYP, _typ }, { cRaportKasowyPola.Pole_DATA, mDanePodstawowe.MySql == 1 ? _data.ToString("yyyy-MM-dd") : _data.ToString() }, { cRaportKasowyPola.Pole_SALDO, mDanePodstawowe.MySql == 1 ? _saldo.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _saldo.ToString() }, { cRaportKasowyPola.Pole_OTWARCIA, mDanePodstawowe.MySql == 1 ? _otwarcia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _otwarcia.ToString() }, { cRaportKasowyPola.Pole_ZAMKNIECIA, mDanePodstawowe.MySql == 1 ? _zamkniecia.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _zamkniecia.ToString() }, { cRaportKasowyPola.Pole_WPLATY, mDanePodstawowe.MySql == 1 ? _wplaty.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wplaty.ToString() }, { cRaportKasowyPola.Pole_WYPLATY, mDanePodstawowe.MySql == 1 ? _wyplaty.ToString().Replace(mDanePodstawowe.Przecinek, ".") : _wyplaty.ToString() } };
            // Restricts the update to the row with this id.
            string wh = " id=" + Id.ToString();
            mDanePodstawowe.mDB.ZapiszDoBazy("raport_kasowy", dane, wh);
        }
    }
}
