/*
 * Defines plain data holders for coefficient sets and one shared list of them. CWspolczynnikiLista
 * keeps a single static List reachable through Instance, so every caller reads and changes the
 * same collection. CWspolczynnikiWinklera is a separate set of public fields with no behaviour.
 */
using System.Collections.Generic;

namespace EC4
{
    /// <summary>
    /// Klasa przechowuje dane dotyczące współczynników obciążeń oraz bezpieczenstwa dla konktretnego załącznika krajowego.
    /// </summary>
    public class CWspolczynniki
    {
        public int id;
        
        public double wspolczynnikObciazeniaStale;
        public double wspolczynnikObciazeniaZmianne;
        public double wspolczynnikObciazeniaSnieg;
        public double wspolczynnikObciazeniaWiatr;
        public double wspolczynnikObciazeniaSniegOgien;
        public double wspolczynnikObciazeniaWiatrOgien;
        
        public double wspolczynnikMaterialowy;
        public double dopuszczalneUgiecieWFazieMontazowej;      //L/ug 250,200,150
        /// <summary>
        /// Starts at 1.0, while every other double here starts at 0 until a caller sets it.
        /// </summary>
        public double wspolczynnikObciazeniaStaleOgien = 1.0;
        public double wspolczynnikObciazeniaZmienneOgien;
        public double wspolczynnikMaterialowyDoStali;
        public double wsploczynnikDlaRozwarstwienia;
        public double wsploczynnikBezpieczenstwaDlaBetonu;

        public CWspolczynniki()
        {
        }
    }

    public class CWspolczynnikiLista
    {
        /// <summary>
        /// Static, so one list serves the whole process; it is null until Instance is first read or
        /// assigned.
        /// </summary>
        static List<CWspolczynniki> Lista;

        /// <summary>
        /// Private, so no instance can be created and all access goes through the static Instance
        /// property.
        /// </summary>
        private CWspolczynnikiLista()
        {

        }

        public static List<CWspolczynniki> Instance
        {
            get
            {
                // The list is created on first read, so a read that follows no assignment returns
                // an empty list rather than null.
                if (Lista == null)
                {
                    Lista = new List<CWspolczynniki>();
                }
                return Lista;
            }
            set
            {
                if (Lista == null)
                {
                    Lista = new List<CWspolczynniki>();
                }
                // The value replaces the stored list outright; assigning null leaves Lista null,
                // and the next read then starts a new empty list.
                Lista = value;
            }
        }
    }
    
    /// <summary>
    /// klasa zawiera współczynniki dla winklera wyliczanego z laguerra. kolejność z otrzymywania prametrów z tablicy winklera
    /// </summary>
    public class CWspolczynnikiWinklera
    {
        public double md_plus_s;
        public double md_plus_z;
        public double md_minus_s;
        public double md_minus_z;
        public double fa_s;
        public double fa_z;
        public double fb_s;
        public double fb_z;
        public double u_fin_s;
        public double u_fin_z;

        public CWspolczynnikiWinklera()
        {
        }
    }
}
