using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Collections.Generic;

namespace EC4{
	[Serializable()]
	public class CObciazenia : System.ComponentModel.INotifyPropertyChanged{
		/// <summary>
		/// Dane wejście dotyczące obciazen zmiennych
		/// </summary>
		double _q1,_q2,_x1,_x2;
		public int nr_przesla;
		private string _nr_label;
		private string _rodzaj;
		private int idx;
		public double rozpietosc; //rozpietosc przęsła
		public bool skupione;
		public bool na_calosci;
		List<string> ListaNazw;
		/// <summary>
		/// Dane wyjściowe dla obciążeń
		/// </summary>
		#region Dane wyjściowe
		public bool policzone;
		//reakcje od obciążenia
		public List<double> va, vb;
		//momenty nad podporami
		public List<double> MomentyNadPodpora;
		//momenty przęslowe [ ]<- charakterystyki ->
		//lat=0, nat=0, miedzyobciazeniowy=0
		//lat=i, obciazenie=0, miedzyobciazeniowy=0
		//lat=0, nat=i, miedzyobciazeniowy=0
		//lat=1, nat=1, miedzyobciazeniowy=1,2,...
		public List<double[]> ListaMomentow;
		//tabele obliczeniowe momentow i tnacych
		public List<double[]> ListaMomentowObliczeniowych,ListaMomentowOgien; //[0]-xax, [1]-obl, [2]-obl_up, [3]-obl_down, [4]-obl_wind, [5]-obl_up_wind, [6]-obl_down_wind
		public List<double[]> ListaTnacych, ListaTnacychObliczeniowych; //[0]-xax, [1]-obl, [2]-fire;
		//wektory ugięć, po 10 punktów na przęsle [przęsło][punkty]
		public List<double[]> ListaUgiec;
		#endregion
		#region Konstruktor
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="q1"></param>
		/// <param name="q2"></param>
		/// <param name="x1"></param>
		/// <param name="x2"></param>
		/// <param name="nr_przesla"></param>
		/// <param name="rodzaj_obciazenia"></param>
		/// <param name="policzone"></param>
		/// <param name="nr_label"></param>
		/// <param name="rozpietosc"></param>
		/// <param name="skupione"></param>
		/// <param name="na_calosci"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CObciazenia(double q1=0, double q2=0, double x1=0, double x2=0, int nr_przesla=0, string rodzaj_obciazenia="", bool policzone=false, string nr_label="", double rozpietosc=1, bool skupione=false, bool na_calosci=false){
			//policzone or not
			this.policzone = policzone;
			//nr przęsła jeżeli nie jest 0 to obciążenie tylko na przęśle
			this.nr_przesla = nr_przesla;
			//numer obciążenia
			this._nr_label = nr_label;
			//przypisanie etykiet rodzaju obciążenia
			ListaNazw = new List<string>() {"rodzaj_stale", "rodzaj_zmienne", "rodzaj_snieg", "rodzaj_wiatr", "rodzaj_ciezar_plyty"};
			ListaTypow = new List<string>();
			ListaTypow.Add(Strings.Stale);
			ListaTypow.Add(Strings.Zmienne);
			ListaTypow.Add(Strings.Snieg);
			ListaTypow.Add(Strings.Wiatr);
			ListaTypow.Add(Strings.CiezarWlasny);
			//Rodzaj obciazenia
			_rodzaj = rodzaj_obciazenia;
			//pozostałe opcje
			this.rozpietosc = rozpietosc;
			this.skupione = skupione;
			this.na_calosci = na_calosci;
			//dane wyjściowe
			va = new List<double>();
			vb = new List<double>();
			MomentyNadPodpora = new List<double>();
			ListaMomentow = new List<double[]>();
			ListaMomentowObliczeniowych = new List<double[]>();
			ListaMomentowOgien = new List<double[]>();
			ListaTnacych = new List<double[]>();
			ListaTnacychObliczeniowych = new List<double[]>();
			ListaUgiec = new List<double[]>();
			//wartości i położenie obciążenia
			_q1 = q1;
			_q2 = q2;
			_x1 = x1;
			_x2 = x2;
		}
		#endregion
		#region interfejs
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		//"INotifyPropertyChanged" requires a 'CallerMemberName' attribute for the 'propertyName' parameter, which is 4.5-specific
		private void NotifyPropertyChanged(String propertyName="") {
			if (PropertyChanged != null) {
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		#region Properties
		public List<string> ListaTypow{get;set;}
		//Q1
		public double Q1{get{return _q1;}
			set{if(NR_przesla == -99){_q2 = value;}
				_q1 = value;
				NotifyPropertyChanged("Q1");}}
		//Q2
		public double Q2{get{return _q2;}
			set{
				if(NR_przesla != -99){_q2 = value;}
				else{_q2 = value; _q1 = value; NotifyPropertyChanged("Q1");}
				NotifyPropertyChanged("Q2");}}
		//X1
		public double X1{get{return _x1;}
			set{if(value >= X2){
					_x1 = 0;
				}else{
					if(value <0) _x1 = 0;
					else _x1 = value;
				}
				NotifyPropertyChanged("X1");}}
		//X2
		public double X2{get{return _x2;}
			set{
				if(value > rozpietosc){
					_x2 = rozpietosc;
				}else{
					if(value <= X1){
						_x2 = rozpietosc;
					}else{_x2 = value;}
				}
				NotifyPropertyChanged("X2");}}
		public string rodzaj{get{
				int indeks = ListaNazw.FindIndex(x=>x.StartsWith(_rodzaj));
				return ListaTypow[indeks];
			}
			set{
				//przypisanie indeksu
				int indeks = ListaTypow.FindIndex(x=>x.StartsWith(value));
				if(indeks >= 0){idx = indeks;}else{idx = 0;indeks = 0;}
				//Oryginalna wartośc przypisanie
				_rodzaj = ListaNazw[indeks];
				NotifyPropertyChanged("rodzaj");
			}
		}
		public string nowyrodzaj { get { return _rodzaj; } set { } }
		//numer przęsła
		public int NR_przesla{ get{return nr_przesla;} set{nr_przesla=value;} }
		//Nr_label obciążenia odpowiada za zestawy obciążeń
		public string NR_label{ get{return _nr_label;} set{_nr_label=value;} }

		#endregion
		
		/// <summary>
		/// Metoda czyszcząca globalną listę obciążeń w przypadku zmiany x3
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WyczyscListy(){
			ListaTnacychObliczeniowych.Clear();
			ListaMomentowObliczeniowych.Clear();
			ListaMomentow.Clear();
			ListaMomentowOgien.Clear();
			ListaTnacych.Clear();
			ListaUgiec.Clear();
			va.Clear();
			vb.Clear();
			MomentyNadPodpora.Clear();
		}
		// propert for image
		public System.Windows.Media.Imaging.BitmapImage Image{
			get{
				if(skupione)
					return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/EC4CS;component/GFX/Obc_short.png", UriKind.Absolute));
				return new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/EC4CS;component/GFX/Obciazenia.png", UriKind.Absolute));
			}
			set{}
		}
		/// <summary>
		/// Metoda zwraca liste obciazen belki w formacie string
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<string> Zapisz(){
			if(this == null){
				return new List<string>();
			}
			try{
				return new List<string> {Q1.ToString(),
										 Q2.ToString(),
										 X1.ToString(),
										 X2.ToString(),
										 NR_przesla.ToString(),
										 nowyrodzaj.ToString(),
										 rozpietosc.ToString(),
										 skupione.ToString(),
										 na_calosci.ToString()};
			}catch(Exception e){
				throw new Exception("Projekt_Zapisz(): blad podczas zapisywania zmiennych ", e);
			}
		}
	}
}
