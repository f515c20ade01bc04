/*
 * Drives a register sale from barcode to stored receipt. urunbul looks a barcode up in the PLU
 * table and adds or updates a row of the in-memory satislar table. urunsil, btn_siptal_Click and
 * btn_fiptal_Click reduce or remove rows, and each leaves tb_fistop at the sum of tutar over rows
 * whose ebag is above 0. The payment handlers confirm the total in a FisToplam dialog and send
 * payment and close commands through Printer; only when every printer call returns ErrorCode 0 do
 * they call fiskayit, which inserts the Satis and Odeme rows and then clears the form. satislar,
 * satisaktif and the amount boxes are the state these methods share, and each database method
 * opens and closes its own SqlConnection, while kasadurum, belgedurum, satisyap and satissil wrap
 * single printer calls and report success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlClient;
using Hugin.POS.CompactPrinter.FP300;

namespace DorriBex {
	public partial class hugin:Form {

		/// <summary>
		/// urunbul( string urunbarkod , decimal urunmiktar )
		/// </summary>
               
		void urunbul(string urunbarkod, decimal urunmiktar) {
			// These defaults are used only if the reader returns no row, and that case goes to the
			// not-found branch, so no product is ever added with them.
			int pluid = 0, subag = 0, gbag = 0, tartili = 0;
			decimal fiyat = 0, vergi = 0;
			string isim = "";
			System.Data.SqlClient.SqlConnection baglanti = new System.Data.SqlClient.SqlConnection( );

    			// The connection string is built the same way in satiskayit and odemekayit; each
    			// method opens its own connection, and finally closes it on every path.
    			string baglantibilgisi = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
			baglanti.ConnectionString = baglantibilgisi;
			try {
				baglanti.Open( );
                if (baglanti.State == System.Data.ConnectionState.Open) {
                    System.Data.SqlClient.SqlCommand urunozellikcek = new System.Data.SqlClient.SqlCommand( );
				    urunozellikcek.Connection = baglanti;
				    // Both sides of the match are trimmed, rtrim on the stored column and Trim on
				    // the parameter, so padded barcodes still match; TOP 1 means at most one row
				    // is read even if the barcode appears more than once.
				    urunozellikcek.CommandText = "SELECT TOP 1 * FROM PLU WHERE rtrim(barkod)=@ubarkod";
				    urunozellikcek.Parameters.AddWithValue( "@ubarkod" , urunbarkod.Trim( ) );
				    SqlDataReader urunozellikoku = urunozellikcek.ExecuteReader( );
				    if (urunozellikoku.HasRows)
                        {
					    while (urunozellikoku.Read( )) {
						    pluid = Convert.ToInt32( urunozellikoku[ "pid" ].ToString( ) );
						    isim = urunozellikoku[ "adi" ].ToString( );
						    vergi = Convert.ToDecimal( urunozellikoku[ "vergi" ].ToString( ) );
						    fiyat = Convert.ToDecimal( urunozellikoku[ "fiyat" ].ToString( ) );
						    subag = Convert.ToInt32( urunozellikoku[ "sbag" ].ToString( ) );
						    gbag = Convert.ToInt32( urunozellikoku[ "gbag" ].ToString( ) );
						    tartili = Convert.ToInt32( urunozellikoku[ "tartili" ].ToString( ) );
					    }
					    // satisaktif marks an open sale; urunsil, btn_siptal_Click,
					    // btn_fiptal_Click and fiskayit clear it again once satislar is emptied.
					    satisaktif = true;
					    // Single quotes are doubled so a barcode such as AB'1 does not break the
					    // filter expression. A repeat scan raises the existing row's adet instead
					    // of adding a second row, and tutar is recomputed with the freshly read
					    // fiyat: adet 2 plus 1 at 4,00 gives tutar 12,00.
					    DataRow[] rows = satislar.Select( "barkod='" + urunbarkod.Trim( ).Replace( "'" , "''" ) + "'" );
					    // Rows.Add fills columns by position, so the order of these values must
					    // stay in step with the column order of satislar.
					    if (rows.Length == 0)
						    satislar.Rows.Add( pluid , urunbarkod.Trim( ) , isim , vergi , urunmiktar , fiyat , ( urunmiktar * fiyat ) , subag , gbag , tartili );
					    else {
						    foreach (DataRow r in rows) {
							    r.BeginEdit( );
							    r[ "adet" ] = Convert.ToDecimal( r[ "adet" ].ToString( ) ) + urunmiktar;
							    r[ "tutar" ] = Convert.ToDecimal( r[ "adet" ].ToString( ) ) * fiyat;
							    r.EndEdit( );
						    }
					    }
					    // The Count check keeps Compute from running on an empty table, where SUM
					    // yields no value. The ebag>0 filter is the same one satiskayit uses, so
					    // the total shown covers exactly the rows that get stored.
					    decimal toplam = 0;
					    if (satislar.Rows.Count > 0)
						    toplam = Convert.ToDecimal( satislar.Compute( "SUM(tutar)" , "ebag>0" ) );
				 	    tb_fistop.Text = string.Format( "{0:F2}" , toplam );
					    // The selection moves to the last grid row. After a repeat scan, that row
					    // is not necessarily the product just scanned.
					    gv_satis.CurrentCell = gv_satis[ 0 , gv_satis.Rows.Count - 1 ];
				    }
                        else
                        {
					    MessageBox.Show( urunbarkod + " BARKODLU ÜRÜN BULUNAMADI." , "Ürün Seçimi" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                        }
				    // These resets run whether or not the barcode was found, so the next scan
				    // starts with quantity 1 and an empty, focused barcode box.
				    chk_stip.Checked = false;
				    nu_miktar.Value = 1;
				    nu_miktar.Select( 0 , nu_miktar.Text.Length );
				    tb_barkod.Text = "";
				    tb_barkod.SelectAll( );
				    tb_barkod.Focus( );
				    urunozellikoku.Close( );
				    baglanti.Close( );
                }
                else
                {
                    MessageBox.Show( "Sunucu ayarları yanlış." + "\n" + "\n" + "Lütfen Tekrar kontrol ediniz." , "Sunucu Ayarları" , MessageBoxButtons.OK , MessageBoxIcon.Error );
                }
			} catch (SqlException e) {
				// Only SqlException is handled here; e.Number is shown so the server error can be
				// identified.
				MessageBox.Show( "Hata No:" + e.Number.ToString() + "\n" + "Sunucu ayarları yanlış." + "\n" + "\n" + "Lütfen Tekrar kontrol ediniz." , "Sunucu Ayarları" , MessageBoxButtons.OK , MessageBoxIcon.Error );
			} finally {
				baglanti.Close( );
			}
		}

		/// <summary>
		/// urunsil( string urunbarkod , decimal urunmiktar )
		/// </summary>
		void urunsil(string urunbarkod, decimal urunmiktar) {
			// Works only on the in-memory satislar table; nothing is sent to the printer or the
			// database here.
			if (satislar.Rows.Count > 0) {
				DataRow[] rows = satislar.Select( "barkod='" + urunbarkod.Trim( ).Replace( "'" , "''" ) + "'" );
				if (rows.Length <= 0) {
					MessageBox.Show( "Geçersiz barkod girdiniz" , "İptal durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				} else {
					// The loop walks the array returned by Select, not satislar.Rows, so removing
					// a row inside it does not change what is iterated. Example: adet 3 at fiyat
					// 2,50 minus 1 gives adet 2 and tutar 5,00; minus 5 gives -2, and the row is
					// removed.
					foreach (DataRow r in rows) {
						r.BeginEdit( );
						r[ "adet" ] = Convert.ToDecimal( r[ "adet" ].ToString( ) ) - urunmiktar;
						r[ "tutar" ] = Convert.ToDecimal( r[ "adet" ].ToString( ) ) * Convert.ToDecimal( r[ "fiyat" ].ToString( ) );
						r.EndEdit( );
						if (Convert.ToDecimal( r[ "adet" ].ToString( ) ) <= 0)
							satislar.Rows.Remove( r );
					}
					decimal toplam = 0;
					if (satislar.Rows.Count > 0)
						toplam = Convert.ToDecimal( satislar.Compute( "SUM(tutar)" , "ebag>0" ) );
					tb_fistop.Text = string.Format( "{0:F2}" , toplam );
					if (gv_satis.Rows.Count > 0)
						gv_satis.CurrentCell = gv_satis[ 0 , gv_satis.Rows.Count - 1 ];
					// satisaktif is cleared only once the last row is gone.
					if (satislar.Rows.Count == 0)
						satisaktif = false;
				}
				// The inputs are reset even after an invalid barcode, but on that path satisaktif
				// keeps its value.
				tb_barkod.Text = "";
				nu_miktar.Value = 1;
				chk_stip.Checked = false;
				tb_barkod.Focus( );
			} else {
				MessageBox.Show( "Hiç satış yok ürün iptali yapılamaz." , "Ürün İptal" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				tb_barkod.Text = "";
				nu_miktar.Value = 1;
				chk_stip.Checked = false;
				satisaktif = false;
				tb_barkod.Focus( );
			}
		}

		/// <summary>
		/// kasadurum();
		/// </summary>
				
		bool kasadurum() {
			// Returns true only when the fifth field of the last log line reports success and the
			// third field holds one of the two states tested below. Any other state returns false
			// without a message.
			bool durumsonuc;
			try {
				Printer.CheckPrinterStatus( );
				// The log line is split on '|'. A line with fewer than five fields throws
				// IndexOutOfRangeException, which the catch turns into the error message and
				// false.
				string[] flags = printer.GetLastLog( ).Split( '|' );
				if (flags[ 4 ] == "İŞLEM BAŞARILI") {
					if (flags[ 2 ] == "BEKLEMEDE" || flags[ 2 ] == "SATIŞ İÇİNDE")
						durumsonuc = true;
					else
						durumsonuc = false;
				} else {
					durumsonuc = false;
				}
			} catch {
				MessageBox.Show( "İŞLEM BAŞARISIZ\r\nKasa satışa uygun değil." , "Kasa Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				durumsonuc = false;
			}
			return durumsonuc;
		}

		/// <summary>
		/// belgedurum();
		/// </summary>

		bool belgedurum() {
			try {
				// On ErrorCode 0, fisbilgial runs before true is returned. A nonzero code returns
				// false silently, while an exception shows a message.
				CPResponse bres = new CPResponse( Printer.PrintDocumentHeader( ) );
				if (bres.ErrorCode == 0) {
					fisbilgial( );
					return true;
				}
				return false;
			} catch {
				MessageBox.Show( "İŞLEM BAŞARISIZ\r\nBelge başlatılamadı." , "Belge Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				return false;
			}
		}

		/// <summary>
		/// satisyap( int spluno ,decimal smiktar ,decimal sfiyat , string sadi , string sbarkod , int sdep , int startili );
		/// </summary>
		bool satisyap(int spluno, decimal smiktar, decimal sfiyat, string sadi, string sbarkod, int sdep, int startili) {
			// Any nonzero startili, negative values included, gives ktip 1; only 0 gives -1.
			int ktip = 0;
			if (startili == 0)
				ktip = -1;
			else
				ktip = 1;
			try {
				// The printer result is wrapped in CPResponse, and only ErrorCode 0 counts as
				// success.
				CPResponse ssonuc = new CPResponse( Printer.PrintItem( 0 , smiktar , sfiyat , sadi , sbarkod , sdep , ktip ) );
				if (ssonuc.ErrorCode == 0)
					return true;
				else
					MessageBox.Show( "Ürün fişe yazılamadı." , "Satış Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				return false;
			} catch {
				MessageBox.Show( "İŞLEM BAŞARISIZ\r\nÜrün fişe yazılamadı." , "Satış Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				return false;
			}
		}

		/// <summary>
		/// satissil( int spluno ,decimal smiktar );
		/// </summary>
				
		bool satissil(int spluno, decimal smiktar) {
			try {
				// Sends spluno and smiktar to Printer.Void and uses the same ErrorCode 0 rule as
				// satisyap.
				CPResponse ssonuc = new CPResponse( Printer.Void( spluno , smiktar ) );
				if (ssonuc.ErrorCode == 0)
					return true;
				else
					MessageBox.Show( "Ürün fişten iptal edilemedi." , "İptal Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				return false;
			} catch {
				MessageBox.Show( "İŞLEM BAŞARISIZ\r\nÜrün fişten iptal edilemedi." , "İptal Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				return false;
			}
		}

		/// <summary>
		/// nu_miktar Numaric kontrolü bölümü
		/// </summary>
			
		private void nu_miktar_Click(object sender , EventArgs e) {
			// Selecting the whole text lets a typed quantity replace the current one; the focus
			// and leave handlers below make the same selection.
			nu_miktar.Select( 0 , nu_miktar.Text.Length );
		}

		private void nu_miktar_GotFocus(object sender , EventArgs e) {
			nu_miktar.Select( 0 , nu_miktar.Text.Length );
		}

		private void nu_miktar_Leave(object sender , EventArgs e) {
			nu_miktar.Select( 0 , nu_miktar.Text.Length );
		}

		/// <summary>
		/// bu blok inn aktif satış varken ödeme ve fiş iptal olayları için gerekli
		/// </summary>

		void durumbilgi(string aciklama , string baslik) {
			// Only the wording and the title come from the caller; focus then returns to the
			// barcode box.
			MessageBox.Show( "Aktif satış olduğundan " + aciklama.Trim( ) + " giriş yapamazsınız." , baslik.Trim( ) , MessageBoxButtons.OK , MessageBoxIcon.Error );
			tb_barkod.Focus( );
		}

		/// <summary>
		///  btn_siptal_Click satır silme 
		/// </summary>
		private void btn_siptal_Click(object sender , EventArgs e) {
			// Removes the last row of satislar after confirmation, whatever its adet. Because
			// urunbul updates a rescanned barcode in place, this is the last newly added product,
			// not necessarily the last one scanned: after scanning A, B and then A again, it
			// removes B.
			if (satislar.Rows.Count > 0) {
				DataRow r = satislar.Rows[ satislar.Rows.Count - 1 ];
				string bilgi = "Ürün barkodu   : " + r[ "barkod" ].ToString( ) + "\r\nÜrün adı       : " + r[ "uadi" ].ToString( ) + "\r\nSatış fiyatı   : " + r[ "fiyat" ].ToString( ) + "\r\nSatış miktarı  : " + r[ "adet" ].ToString( ) + "\r\nSatış tutarı   : " + r[ "tutar" ].ToString( ) + "\r\n\r\n Bilgilerine ait son fiş satırı iptal edilsin mi?";
				DialogResult dr = MessageBox.Show( bilgi , "Satır İptal Onayı" , MessageBoxButtons.YesNo , MessageBoxIcon.Question );
				if (dr == DialogResult.Yes) {
					satislar.Rows.Remove( r );
					decimal toplam = 0;
					if (satislar.Rows.Count > 0)
						toplam = Convert.ToDecimal( satislar.Compute( "SUM(tutar)" , "ebag>0" ) );
					tb_fistop.Text = string.Format( "{0:F2}" , toplam );
					if (satislar.Rows.Count == 0)
						satisaktif = false;
					tb_barkod.Text = "";
					nu_miktar.Value = 1;
					chk_stip.Checked = false;
					tb_barkod.Focus( );
				}
			} else {
				MessageBox.Show( "Hiç satış yok satır iptali yapılamaz." , "Satır İptal" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				tb_barkod.Text = "";
				nu_miktar.Value = 1;
				chk_stip.Checked = false;
				tb_barkod.Focus( );
			}
		}

		/// <summary>
		/// btn_nakit_Click Nakit ödeme
		/// </summary>
		private void btn_nakit_Click(object sender , EventArgs e) {
			// A zero total is refused before any dialog or printer call is made.
			if (Convert.ToDecimal( tb_fistop.Text ) > 0) {
				try {
					// The dialog is disposed by using, and only OK continues. fissatiryaz runs
					// first, then the payment with type 0 for the full total, then CloseReceipt,
					// and fiskayit(0, 0) is called only when both printer calls return ErrorCode
					// 0.
					using (FisToplam fisgoster = new FisToplam( Convert.ToDecimal( tb_fistop.Text ) )) {
						if (fisgoster.ShowDialog( ) == DialogResult.OK) {
							fissatiryaz( );
							CPResponse ndres = new CPResponse( Printer.PrintPayment( 0 , 0 , Convert.ToDecimal( tb_fistop.Text ) ) );
							if (ndres.ErrorCode == 0) {
								// If the payment succeeds but the close fails, only a message is
								// shown; fiskayit does not run, so nothing is stored and satislar
								// keeps the sale.
								ndres = new CPResponse( Printer.CloseReceipt( false ) );
								if (ndres.ErrorCode == 0)
									fiskayit( 0 , 0 );
								else
									MessageBox.Show( "Fiş sonlandırılamadı." , "Fiş Sonladırma Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
							} else
								MessageBox.Show( "Nakit Ödeme alınamadı." , "Nakit Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
						}
					}
				} catch {
					// Exceptions from the dialog, the conversions or the printer calls all land
					// here, and the sale stays unstored.
					MessageBox.Show( "İŞLEM BAŞARISIZ\r\nNakit ödeme alma ve fiş sonlandırma yapılamadı." , "Fiş İptal" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			} else {
				MessageBox.Show( "Sıfır tutarlı fişe nakit ödeme alınamaz." , "Nakit Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				tb_barkod.Focus( );
			}
		}
		/// <summary>
		/// btn_kart_Click Kart ödeme
		/// </summary>
		private void btn_kart_Click(object sender , EventArgs e) {
			if (Convert.ToDecimal( tb_fistop.Text ) > 0) {
				try {
					using (FisToplam fisgoster = new FisToplam( Convert.ToDecimal( tb_fistop.Text ) )) {
						if (fisgoster.ShowDialog( ) == DialogResult.OK) {
							fissatiryaz( );
							// Same flow as btn_nakit_Click but with payment type 1 and fiskayit(1,
							// 0), which odemekayit stores as a card amount.
							CPResponse ndres = new CPResponse( Printer.PrintPayment( 1 , 0 , Convert.ToDecimal( tb_fistop.Text ) ) );
							if (ndres.ErrorCode == 0) {
								ndres = new CPResponse( Printer.CloseReceipt( false ) );
								if (ndres.ErrorCode == 0)
									fiskayit( 1 , 0 );
								else
									MessageBox.Show( "Fiş sonlandırılamadı." , "Fiş Sonladırma Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
							} else
								MessageBox.Show( "Kredi kartlı Ödeme alınamadı." , "Kredi Kartı Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
						}
					}
				} catch {
					MessageBox.Show( "İŞLEM BAŞARISIZ\r\nKredi kartlı ödeme alma ve fiş sonlandırma yapılamadı." , "Fiş İptal" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			} else {
				MessageBox.Show( "Sıfır tutarlı fişe kredi kartlı ödeme alınamaz." , "Kartlı Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				tb_barkod.Focus( );
			}
		}
		/// <summary>
		/// btn_nk_Click Nakit + Kart ödeme
		/// </summary>
		private void btn_nk_Click(object sender , EventArgs e) {
			if (Convert.ToDecimal( tb_fistop.Text ) > 0) {
				// A split payment needs cash plus card to equal the total exactly, for example
				// 30,00 + 20,50 for 50,50. The cash part is printed before the card part, and
				// fiskayit(2, 0) runs only if both payments and the close succeed. An empty or
				// malformed amount counts as 0,00, as Enter in the box makes it.
				tutarduzelt( tb_nakit );
				tutarduzelt( tb_kart );
				// The comparison is exact on decimal values, so 30,00 + 20,49 against a 50,50
				// total is refused with the message below.
				if (Convert.ToDecimal( tb_nakit.Text ) + Convert.ToDecimal( tb_kart.Text ) == Convert.ToDecimal( tb_fistop.Text )) {
					try {
						using (FisToplam fisgoster = new FisToplam( Convert.ToDecimal( tb_fistop.Text ) )) {
							if (fisgoster.ShowDialog( ) == DialogResult.OK) {
								fissatiryaz( );
								CPResponse ndres = new CPResponse( Printer.PrintPayment( 0 , 0 , Convert.ToDecimal( tb_nakit.Text ) ) );
								if (ndres.ErrorCode == 0) {
									// The card part is sent only after the cash part returned
									// ErrorCode 0. If the card part then fails, the cash part has
									// already gone to the printer, but fiskayit is not called, so
									// nothing is stored and the form keeps the sale.
									ndres = new CPResponse( Printer.PrintPayment( 1 , 0 , Convert.ToDecimal( tb_kart.Text ) ) );
									if (ndres.ErrorCode == 0) {
										ndres = new CPResponse( Printer.CloseReceipt( false ) );
										if (ndres.ErrorCode == 0)
											fiskayit( 2 , 0 );
										else
											MessageBox.Show( "Fiş sonlandırılamadı." , "Fiş Sonladırma Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
									} else
										MessageBox.Show( "Kredi kartlı Ödeme alınamadı." , "Kredi Kartı Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
								} else
									MessageBox.Show( "Nakit Ödeme alınamadı." , "Nakit Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
							}
						}
					} catch {
						MessageBox.Show( "İŞLEM BAŞARISIZ\r\nÖdeme alma ve fiş sonlandırma yapılamadı." , "Fiş İptal" , MessageBoxButtons.OK , MessageBoxIcon.Error );
					}
				} else {
					MessageBox.Show( "Nakit ve Kredi kartlı ödeme tutarı fiş toplamı kadar olmadığından ödeme alınamaz." , "Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
					tb_barkod.Focus( );
				}
			} else {
				MessageBox.Show( "Sıfır tutarlı fişe ödeme alınamaz." , "Ödeme Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				tb_barkod.Focus( );
			}
		}
		/// <summary>
		/// btn_fiptal_Click fiş iptal
		/// </summary>
		private void btn_fiptal_Click(object sender , EventArgs e) {
			// The cancel happens only on screen: satislar and the amount boxes are cleared, no
			// printer call is made and nothing is written to Satis or Odeme. The literal 0,00 uses
			// a comma as its decimal separator, the same one the amount boxes accept.
			if (satislar.Rows.Count > 0) {
				DialogResult dr = MessageBox.Show( "Fiş iptal edilsin mi?" , "Fiş İptal Onayı" , MessageBoxButtons.YesNo , MessageBoxIcon.Question );
				if (dr == DialogResult.Yes) {
					tb_fistop.Text = "0,00";
					tb_kart.Text = "0,00";
					tb_nakit.Text = "0,00";
					satislar.Clear( );
					satisaktif = false;
					chk_stip.Checked = false;
					tb_barkod.Focus( );
				}
			} else {
				MessageBox.Show( "Hiç satış yapılmadığında fiş iptali yapılamaz." , "Fiş İptal Durumu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				tb_barkod.Focus( );
			}
		}

		/// <summary>
		/// fiskayit( int satistipi , int fistipi )
		/// </summary>
		void fiskayit(int satistipi, int fistipi) {
			// Storing runs before the reset below. satiskayit reads the rows of satislar and
			// odemekayit reads tb_fistop, tb_nakit and tb_kart, so clearing them first would store
			// an empty sale with zero amounts. A sale that could not be stored stays on screen.
			if (!satiskayit( ) || !odemekayit( satistipi , fistipi ))
				return;
			// Reaching this point means both inserts returned true. Because of ||, a failed
			// satiskayit skips odemekayit, but a failed odemekayit leaves the Satis rows already
			// inserted.
			tb_fistop.Text = "0,00";
			tb_kart.Text = "0,00";
			tb_nakit.Text = "0,00";
			satislar.Clear( );
			satisaktif = false;
			chk_stip.Checked = false;
			tb_barkod.Focus( );
		}

		/// <summary>
		/// satiskayit( )
		/// </summary>
		bool satiskayit() {
			// Only rows with ebag above 0 are stored, the same filter that builds the total in
			// tb_fistop.
			DataRow[] rows = satislar.Select( "ebag>0" );
			System.Data.SqlClient.SqlConnection baglanti = new System.Data.SqlClient.SqlConnection( );
			string baglantibilgisi = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
			baglanti.ConnectionString = baglantibilgisi;
			try {
				baglanti.Open( );
				if (baglanti.State == ConnectionState.Open) {
					// Each row gets its own INSERT on the one open connection, with no transaction
					// around the loop. An SqlException partway leaves the earlier rows in Satis,
					// and the method returns false.
					for (int i = 0; i < rows.Count( ); i++) {
						System.Data.SqlClient.SqlCommand komut = new System.Data.SqlClient.SqlCommand( );
						komut.Connection = baglanti;
						komut.CommandText = "INSERT INTO Satis(tarih,saat,zno,fisno,barkod,ubag,adet,fiyat,tutar,tip,kasiyerno) VALUES (@starih,@ssaat,@szno,@sfisno,@sbarkod,@subag,@sadet,@sfiyat,@stutar,@tip,@skasiyer)";
						// The receipt header values are parsed from the form boxes. A conversion
						// failure throws an exception that catch (SqlException) does not handle;
						// it leaves the method after finally has closed the connection.
						komut.Parameters.AddWithValue( "@starih" , Convert.ToDateTime( tb_tarih.Text.Trim( ) ) );
						komut.Parameters.AddWithValue( "@ssaat" , tb_saat.Text.Trim( ) );
						komut.Parameters.AddWithValue( "@szno" , Convert.ToInt32( tb_zno.Text.Trim( ) ) );
						komut.Parameters.AddWithValue( "@sfisno" , Convert.ToInt32( tb_fisno.Text.Trim( ) ) );
						komut.Parameters.AddWithValue( "@sbarkod" , rows[ i ][ "barkod" ].ToString( ).Trim( ) );
						komut.Parameters.AddWithValue( "@subag" , Convert.ToInt32( rows[ i ][ "ebag" ].ToString( ) ) );
						// Quantity and amount are stored as absolute values, and the sign moves
						// into tip. adet 2 gives tip 0, while adet -2 at fiyat 5,00 stores adet 2,
						// tutar 10,00 and tip 1. adet 0 also gives tip 1.
						komut.Parameters.AddWithValue( "@sadet" , Math.Abs( Convert.ToDecimal( rows[ i ][ "adet" ].ToString( ) ) ) );
						komut.Parameters.AddWithValue( "@sfiyat" , Convert.ToDecimal( rows[ i ][ "fiyat" ].ToString( ) ) );
						komut.Parameters.AddWithValue( "@stutar" , Math.Abs( Convert.ToDecimal( rows[ i ][ "tutar" ].ToString( ) ) ) );
						if (Convert.ToDecimal( rows[ i ][ "adet" ].ToString( ) ) > 0)
							komut.Parameters.AddWithValue( "@tip" , 0 );
						else
							komut.Parameters.AddWithValue( "@tip" , 1 );
						komut.Parameters.AddWithValue( "@skasiyer" , kasiyerno );
						komut.ExecuteNonQuery( );
					}
					baglanti.Close( );
					return true;
				} else {
					MessageBox.Show( "Sunucu ayarları yanlış." + "\n" + "\n" + "Lütfen Tekrar kontrol ediniz." , "Sunucu Ayarları" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			} catch (SqlException e) {
				MessageBox.Show( "Hata No:" + e.Number.ToString() + "\n" + "Sunucu ayarları yanlış." + "\n" + "\n" + "Lütfen Tekrar kontrol ediniz." , "Sunucu Ayarları" , MessageBoxButtons.OK , MessageBoxIcon.Error );
			} finally {
				baglanti.Close( );
			}
			return false;
		}

		/// <summary>
		/// odemekayit( int satistipi , int fistipi )
		/// </summary>
			
		bool odemekayit(int satistipi, int fistipi) {
			// Writes one Odeme row per receipt. It reads tb_fistop, tb_nakit and tb_kart, which
			// fiskayit clears only after this method returns true.
			System.Data.SqlClient.SqlConnection baglanti = new System.Data.SqlClient.SqlConnection( );
			string baglantibilgisi = "Server=" + sqlserver + ";Database=DorriBex;User Id=" + sqluser + ";Password=" + sqlpassword;
			baglanti.ConnectionString = baglantibilgisi;
			try {
				baglanti.Open( );
				if (baglanti.State == ConnectionState.Open) {
					System.Data.SqlClient.SqlCommand komut = new System.Data.SqlClient.SqlCommand( );
					komut.Connection = baglanti;
					komut.CommandText = "INSERT INTO Odeme(tarih,saat,zno,fisno,kasiyerno,nakit,kart,toplam,tip) VALUES (@starih,@ssaat,@szno,@sfisno,@skasiyer,@snakit,@skart,@stoplam,@tip)";
					komut.Parameters.AddWithValue( "@starih" , Convert.ToDateTime( tb_tarih.Text.Trim( ) ) );
					komut.Parameters.AddWithValue( "@ssaat" , tb_saat.Text.Trim( ) );
					komut.Parameters.AddWithValue( "@szno" , Convert.ToInt32( tb_zno.Text.Trim( ) ) );
					komut.Parameters.AddWithValue( "@sfisno" , Convert.ToInt32( tb_fisno.Text.Trim( ) ) );
					komut.Parameters.AddWithValue( "@skasiyer" , kasiyerno );
					// With fistipi 0, the split follows satistipi: 0 puts the whole total in
					// nakit, 1 puts it in kart, and 2 takes both boxes, e.g. 30,00 cash and 20,50
					// card for a 50,50 total. Any other fistipi stores zero cash, zero card and
					// the total, and fistipi itself becomes tip.
					if (fistipi == 0) {
						if (satistipi == 0) {
							komut.Parameters.AddWithValue( "@snakit" , Convert.ToDecimal( tb_fistop.Text ) );
							komut.Parameters.AddWithValue( "@skart" , 0 );
							komut.Parameters.AddWithValue( "@stoplam" , Convert.ToDecimal( tb_fistop.Text ) );
						}
						if (satistipi == 1) {
							komut.Parameters.AddWithValue( "@snakit" , 0 );
							komut.Parameters.AddWithValue( "@skart" , Convert.ToDecimal( tb_fistop.Text ) );
							komut.Parameters.AddWithValue( "@stoplam" , Convert.ToDecimal( tb_fistop.Text ) );
						}
						if (satistipi == 2) {
							komut.Parameters.AddWithValue( "@snakit" , Convert.ToDecimal( tb_nakit.Text ) );
							komut.Parameters.AddWithValue( "@skart" , Convert.ToDecimal( tb_kart.Text ) );
							komut.Parameters.AddWithValue( "@stoplam" , Convert.ToDecimal( tb_fistop.Text ) );
						}
					} else {
						komut.Parameters.AddWithValue( "@snakit" , 0 );
						komut.Parameters.AddWithValue( "@skart" , 0 );
						komut.Parameters.AddWithValue( "@stoplam" , Convert.ToDecimal( tb_fistop.Text ) );
					}
					komut.Parameters.AddWithValue( "@tip" , fistipi );
					komut.ExecuteNonQuery( );
					baglanti.Close( );
					return true;
				} else {
					MessageBox.Show( "Sunucu ayarları yanlış." + "\n" + "\n" + "Lütfen Tekrar kontrol ediniz." , "Sunucu Ayarları" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			} catch (SqlException e) {
				MessageBox.Show( "Hata No:" + e.Number.ToString() + "\n" + "Sunucu ayarları yanlış." + "\n" + "\n" + "Lütfen Tekrar kontrol ediniz." , "Sunucu Ayarları" , MessageBoxButtons.OK , MessageBoxIcon.Error );
			} finally {
				baglanti.Close( );
			}
			return false;
		}
	
		/// <summary>
		/// btn_xrap_Click X Raporu
		/// </summary>
		private void btn_xrap_Click(object sender , EventArgs e) {
			// A nonzero ErrorCode shows only an information message. Focus returns to the barcode
			// box only when no exception was thrown.
			DialogResult dr = MessageBox.Show( "Kasa X Raporu alınsın mı?" , "Rapor Onayı" , MessageBoxButtons.YesNo , MessageBoxIcon.Question );
			if (dr == DialogResult.Yes) {
				try {

					CPResponse xres = new CPResponse( Printer.PrintXReport( 3 ) );
					if (xres.ErrorCode != 0)
						MessageBox.Show( "X Raporu alınamadı. Kasiyer yetkisi yetersiz olabilir" , "X Raporu" , MessageBoxButtons.OK , MessageBoxIcon.Information );
					tb_barkod.Focus( );
				} catch {
					MessageBox.Show( "İŞLEM BAŞARISIZ\r\nX Raporu alınamıyor." , "X Raporu" , MessageBoxButtons.OK , MessageBoxIcon.Error );
				}
			}
		}

		private void tb_nakit_KeyPress(object sender , KeyPressEventArgs e) {
			// Lets through digits, backspace (char 8) and comma only. Each key is checked on its
			// own, so text such as 1,2,3 can still be typed; btn_nk_Click passes the text through
			// tutarduzelt before converting it.
			if ((!char.IsDigit( e.KeyChar ) && e.KeyChar != ( char )8 && e.KeyChar != ',')) {
				e.Handled = true;
			}
		}

		private void tb_nakit_GotFocus(object sender , EventArgs e) {
			// Selecting all the text on focus, click and leave lets a new amount replace the old
			// one instead of being appended to it.
			tb_nakit.SelectAll( );
		}

		private void tb_nakit_Click(object sender , EventArgs e) {
			tb_nakit.Focus( );
			tb_nakit.SelectAll( );
		}

		private void tb_nakit_Leave(object sender , EventArgs e) {
			tb_nakit.SelectAll( );
		}

		private void tb_kart_KeyPress(object sender , KeyPressEventArgs e) {
			// Same key filter as tb_nakit_KeyPress: digits, backspace and comma only.
			if ((!char.IsDigit( e.KeyChar ) && e.KeyChar != ( char )8 && e.KeyChar != ',')) {
				e.Handled = true;
			}
		}

		private void tb_kart_GotFocus(object sender , EventArgs e) {
			tb_kart.SelectAll( );
		}

		private void tb_kart_Click(object sender , EventArgs e) {
			tb_kart.Focus( );
			tb_kart.SelectAll( );
		}

		private void tb_kart_Leave(object sender , EventArgs e) {
			tb_kart.SelectAll( );
		}
		private void tb_kart_KeyDown(object sender , KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				// An empty or malformed box becomes "0,00" first because Convert.ToDecimal throws
				// on it. The value is then shown with two decimals, so 12,5 becomes 12,50, and
				// focus moves on to tb_nakit.
				tutarduzelt( tb_kart );
				tb_kart.Text = string.Format( "{0:F2}" , Convert.ToDecimal( tb_kart.Text ) );
				tb_nakit.Focus( );
			}
		}
	}
}
