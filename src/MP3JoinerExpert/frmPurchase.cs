/*
 * Shows a borderless trial and purchase dialog whose content depends on the DisplayMessageType1
 * passed in. For an expired trial it shows a fixed message with only an exit button. For a running
 * trial it parses two timestamp strings with ParseDate, ends the process if the clock is earlier
 * than either, and shows the trial day and days left in the UI culture's language. A one-second
 * timer counts TimerCount down in lblWait and then enables btnClose, which closes the dialog with
 * OK. The static fields keep the values of the last construction across instances.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Mail;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Data.OleDb;

namespace MP3JoinerExpert
{
	public class frmPurchase : CustomForm
	{
		private System.Windows.Forms.Button btnBuy;
		private System.Windows.Forms.Label lblMsg;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblAppName;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnExit;
		private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// TrialDay and RemainingDays keep these defaults unless the N-days constructor overwrites
		/// them; TimerCount is the number of one-second ticks before btnClose is enabled.
		/// </summary>
		public int TrialDay=1;
		public int RemainingDays=30;
		public int TimerCount=10;
		/// <summary>
		/// Static and shared by all instances: set the first time the N-days path creates frmMain
		/// so later constructions skip that step, and read after frmAdeia closes to decide whether
		/// this form is shown again.
		/// </summary>
		public static bool RenMove=false;
		public static DisplayMessageType1 Msg;
		public static string Datefrom="";
		public static string Datelast="";
		/// <summary>
		/// Points at the most recently constructed form, since every constructor chains to this
		/// one.
		/// </summary>
		public static frmPurchase Instance=null;
		public frmPurchase()
		{
			InitializeComponent();
			GradientBackground=true;
			Instance=this;
		}
		/// <summary>
		/// Only License_Expired replaces the text; other types keep the designer message and the
		/// running countdown.
		/// </summary>
		public frmPurchase(DisplayMessageType1 msgtype) : this()
		{
			if(msgtype==DisplayMessageType1.License_Expired)
			{
				lblMsg.Text="Your trial period of the application has expired ! Please Click on the Buy Button to Buy the Application !";
			}
			Msg=msgtype;
		}


		public frmPurchase(DisplayMessageType1 msgtype,string datefrom,string datelast) : this()
		{
			// The type and raw date strings are stored in the statics before any branch, so they
			// are kept even on the paths that end the process.
			Msg=msgtype;
			Datefrom=datefrom;
			Datelast=datelast;


			// Hides the buy button and countdown and disables the timer, so btnClose is never
			// enabled; btnExit takes btnBuy's place and is the only way out.
			if(msgtype==DisplayMessageType1.License_Expired)
			{
				lblMsg.Text="Your trial period of the application has expired ! Please Click on the Buy Button to Buy the Application !";
				btnBuy.Enabled=false;
				btnBuy.Visible=false;
				lblWait.Visible=false;
				timer1.Enabled=false;
				btnExit.Visible=true;
				btnExit.Left=btnBuy.Left;
				btnExit.Top=btnBuy.Top;

			}
			else
			{
				if(msgtype==DisplayMessageType1.License_N_Days_Remaining)
				{
					// dtFrom starts at now, so if parsing fails and HKCU has no MP3_Joiner_Key
					// subkey the trial is counted from the current moment; if the subkey exists
					// the process ends.
					DateTime dtFrom=DateTime.Now;
					try
					{
						dtFrom=ParseDate(datefrom);
					}
					catch
					{
						RegistryKey regKey = Registry.CurrentUser;
						regKey=regKey.OpenSubKey("MP3_Joiner_Key");
						if(regKey!=null)
						{
							Environment.Exit(0);
						}

					}

					DateTime dtLast=DateTime.Now;
					try
					{
						dtLast=ParseDate(datelast);
					}
					catch
					{
						RegistryKey regKey = Registry.CurrentUser;
						regKey=regKey.OpenSubKey("MP3_Joiner_Key");
						if(regKey!=null)
						{

							Environment.Exit(0);
						}
					}


					DateTime dtCurrent=DateTime.Now;
					// A current time earlier than the start date, or than the last-seen date
					// checked next, ends the process.
					if(dtCurrent.CompareTo(dtFrom) < 0)
					{

						
						Environment.Exit(0); 
						this.Dispose();
						SettingsHelper.RenMove=true;
						return;
					}

					dtCurrent=DateTime.Now;
					if(dtCurrent.CompareTo(dtLast) < 0)
					{
						Environment.Exit(0); 
						this.Dispose();
						SettingsHelper.RenMove=true;
						return;
				
					}

					// The trial end is dtFrom plus the day count decoded from Strings.Message4;
					// int.Parse throws if that text is not an integer.
					dtCurrent=dtFrom.AddDays(int.Parse(Strings.DecodeBase64(Strings.Message4)));

					// Still inside the trial. Example: with a trial of N days and dtFrom 3 days
					// and 5 hours ago, dts.Days is 3 because TimeSpan.Days drops partial days, so
					// TrialDay is 4 and RemainingDays is N-3.
					if(dtCurrent.CompareTo(DateTime.Now)>=0)
					{
						
						dtCurrent=DateTime.Now;
						TimeSpan dts=dtCurrent.Subtract(dtFrom);

						
						int remainingdays=int.Parse(Strings.DecodeBase64(Strings.Message4))-dts.Days;
						TrialDay = dts.Days+1;
						RemainingDays = remainingdays;

						lblMsg.Text="You are on day "+this.TrialDay.ToString()+" of your trial.\n\nYou can use the application for other "+this.RemainingDays.ToString()+" days.\n\nPlease Buy the application for unlimited use, to get rid of this screen, technical support via email and to support us !";
						// Cultures are matched by exact name; any culture not listed keeps the
						// English text set above.
						if(Thread.CurrentThread.CurrentUICulture.ToString()=="es-ES")
						{
							lblMsg.Text="Se encuentra en el día "+this.TrialDay.ToString()+" de su prueba.\n\n Puede usar la aplicación durante otros "+this.RemainingDays.ToString()+" días.\n\nPor favor compre la aplicación para obtener un uso ilimitado, para librarse de esta pantalla, para obtener soporte técnico por correo electrónico y para apoyarnos.";
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="de-DE")
						{
							lblMsg.Text="Sie sind am Tag "+this.TrialDay.ToString()+" Ihrer Testphase. \n\nSie können die Anwendung für weitere "+this.RemainingDays.ToString()+" Tage verwenden.Bitte kaufen Sie die Anwendung um sie unbegrenzt zu nutzen und um diesen Bildschirm loszuwerden. Sie erhalten technische Unterstützung per E-Mail und unterstützen uns!";
						
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="pt-PT")
						{
							
							lblMsg.Text="Está no dia "+this.TrialDay.ToString()+" do seu teste.\n\nVocê pode comprar a aplicação para outros dias "+this.RemainingDays.ToString()+" .Por favor Compre a aplicação para um uso ilimitado, para se livrar deste ecrã, para ter apoio técnico via email e para nos ajudar !";
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="fr-FR")
						{
							lblMsg.Text="Vous êtes le jour "+this.TrialDay.ToString()+" de votre essai. \n\nVous pouvez utiliser la demande pour d'autres jours "+ this.RemainingDays.ToString() + ".Achetez l'application pour une utilisation illimitée, pour vous débarrasser de cet écran, un support technique par courrier électronique et pour nous soutenir!"; 
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="it-IT")
						{
							lblMsg.Text="Sei al giorno "+this.TrialDay.ToString()+" della tua prova.\n\nPuoi usare l’applicazione per altri "+this.RemainingDays.ToString()+" giorni.Acquista l’applicazione per utilizzo illimitato, sbarazzarti di questa schermata, supporto tecnico via e-mail e per sostenerci!"; 
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="ja-JP")
						{
							lblMsg.Text="あなたはあなたの試行の"+this.TrialDay.ToString()+"日です。 \n\nこのアプリケーションは他の"+this.RemainingDays.ToString()+"日間使用できます。この画面を取り除くために、無制限に使用するためのアプリケーションを購入してください。また、電子メールによる技術サポートと私たちをサポートしてください！"; 
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="zh-CHS")
						{
							lblMsg.Text="现在是您试用的第"+this.TrialDay.ToString()+"天。\n\n您还可以使用该应用程序"+this.RemainingDays.ToString()+"天。请购买无限使用的应用程序，摆脱此屏幕，请通过电子邮件联系技术支持，并支持我们！"; 
						}
						else if(Thread.CurrentThread.CurrentUICulture.ToString()=="ru-RU")
						{
							lblMsg.Text="Вы находитесь на дне "+this.TrialDay.ToString()+" своего испытания. \n\nВы можете использовать приложение для других  "+this.RemainingDays.ToString()+" дней.Пожалуйста, купите приложение для неограниченного использования, чтобы избавиться от этого экрана, свяжитесь с технической поддержки по электронной почте и поддержите нас!"; 
						}
					
						// Only on the first pass: a frmMain is created, stored as frmMain.Instance
						// and its timer started, without being shown here.
						if(!frmPurchase.RenMove)
						{
							frmPurchase.RenMove=true;
							frmMain frmmain=new frmMain();
						
							frmMain.Instance=frmmain;
							frmMain.Instance.timer1.Enabled = true;
						}
					
					}
					else
					{
						// The trial end is before now; the layout matches the License_Expired
						// case.
						lblMsg.Text="Your trial period of the application has expired ! Please Click on the Buy Button to Buy the Application !";
						btnBuy.Enabled=false;
						btnBuy.Visible=false;
						lblWait.Visible=false;
						timer1.Enabled=false;
						btnExit.Visible=true;
						btnExit.Left=btnBuy.Left;
						btnExit.Top=btnBuy.Top;
					}
				}
			}
		}


		/// <summary>
		/// Centres the name using the label's current width, and appends the configured price to
		/// the buy caption when it is not empty; if SettingsHelper.RenMove is set, the process
		/// ends.
		/// </summary>
		private void frmPurchase_Load(object sender, System.EventArgs e)
		{
			lblAppName.Text=ProductInfo.ProdName;
			lblAppName.Left=this.Width/2-lblAppName.Width/2;
			
			if( MP3JoinerExpert.Properties.Settings.Default.Price != String.Empty )
			{
				btnBuy.Text+= " "+MP3JoinerExpert.Properties.Settings.Default.Price;
			}
			
			if(SettingsHelper.RenMove) 
			{
				Environment.Exit(0);
				this.DialogResult=DialogResult.Cancel;
				this.Dispose();
			}
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			this.Visible=false;
			frmAdeia f=new frmAdeia();
			DialogResult r=f.ShowDialog();
			if(RenMove) this.Show();
		}

		/// <summary>
		/// Runs every 1000 ms. Starting from 10, the first tick shows (9) and the tenth shows (0),
		/// enables btnClose and stops the timer; the &gt;= 0 check keeps the label from showing
		/// negative counts.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			TimerCount--;
			if(TimerCount==0)
			{
				btnClose.Enabled=true;
				timer1.Enabled = false;
			}
			if(TimerCount>=0)
			{
				lblWait.Text="Please wait"+" ("+TimerCount.ToString()+")";
				if(Thread.CurrentThread.CurrentUICulture.ToString()=="es-ES")
				{
					lblWait.Text="Por favor espere"+" ("+TimerCount.ToString()+")";
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="de-DE")
				{
					lblWait.Text="Bitte warten"+" ("+TimerCount.ToString()+")";
				
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="pt-PT")
				{
					lblWait.Text="Por favor aguarde"+" ("+TimerCount.ToString()+")";
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="fr-FR")
				{
					lblWait.Text="Veuillez patienter"+" ("+TimerCount.ToString()+")";
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="it-IT")
				{
					lblWait.Text="Attendere prego"+" ("+TimerCount.ToString()+")";
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="ja-JP")
				{
					lblWait.Text="しばらくお待ちください"+" ("+TimerCount.ToString()+")";
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="zh-CHS")
				{
					lblWait.Text="请稍后"+" ("+TimerCount.ToString()+")";
				}
				else if(Thread.CurrentThread.CurrentUICulture.ToString()=="ru-RU")
				{
					lblWait.Text="Пожалуйста подождите"+" ("+TimerCount.ToString()+")";
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the form when it is shown modally.
			this.DialogResult=DialogResult.OK;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// Draws a gray frame inset by 2 pixels, since the form has no border style; its right
			// edge falls at Width-2.
			e.Graphics.DrawRectangle(Pens.Gray,new Rectangle(2,2,this.Width-4,this.Height-4));
		}

		private void btnBuy_Click(object sender, System.EventArgs e)
		{
			// Passes Strings.AppIdLink4433 to Process.Start, which opens it with the shell's
			// default handler.
			System.Diagnostics.Process sndEmailProcess;
			sndEmailProcess = System.Diagnostics.Process.Start(Strings.AppIdLink4433);
		}

		/// <summary>
		/// Expects a string of at least 14 digits laid out as year (0-3), month (4-5), day (6-7),
		/// hour (8-9), minute (10-11), second (12-13). A shorter string or an out-of-range field
		/// throws ArgumentOutOfRangeException, non-digits throw FormatException, and null throws
		/// NullReferenceException; the constructor catches these.
		/// </summary>
		public static DateTime ParseDate(string datestr)
		{
			return new DateTime(
				int.Parse(datestr.Substring(0,4)),
				int.Parse(datestr.Substring(4,2)),
				int.Parse(datestr.Substring(6,2)),
				int.Parse(datestr.Substring(8,2)),
				int.Parse(datestr.Substring(10,2)),
				int.Parse(datestr.Substring(12,2))
				);
		}

		/// <summary>
		/// Wired to btnRegister: hides this form, shows frmAdeia modally, and shows this form again
		/// only if RenMove is set by then.
		/// </summary>
		private void buttonSpecHeader1_Click(object sender, System.EventArgs e)
		{
			this.Visible=false;
			frmAdeia f=new frmAdeia();
			DialogResult r=f.ShowDialog();
			if(RenMove) this.Show();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Application.Exit closes the application's forms and message loops, unlike the
			// Environment.Exit calls that end the process at once.
			Application.Exit();
		}

		private void lblMsg_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// components owns timer1, so disposing it also stops and releases the countdown timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(frmPurchase));
			this.timer1=new System.Windows.Forms.Timer(this.components);
			this.btnExit=new System.Windows.Forms.Button();
			this.btnRegister=new System.Windows.Forms.Button();
			this.lblAppName=new System.Windows.Forms.Label();
			this.lblWait=new System.Windows.Forms.Label();
			this.btnClose=new System.Windows.Forms.Button();
			this.lblMsg=new System.Windows.Forms.Label();
			this.btnBuy=new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled=true;
			this.timer1.Interval=1000;
			this.timer1.Tick+=new System.EventHandler(this.timer1_Tick);
			// 
			// btnExit
			// 
			this.btnExit.Image=MP3JoinerExpert.Properties.Resources.exit1;
			resources.ApplyResources(this.btnExit,"btnExit");
			this.btnExit.Name="btnExit";
			this.btnExit.UseVisualStyleBackColor=true;
			this.btnExit.Click+=new System.EventHandler(this.btnExit_Click);
			// 
			// btnRegister
			// 
			this.btnRegister.Image=MP3JoinerExpert.Properties.Resources.key1;
			resources.ApplyResources(this.btnRegister,"btnRegister");
			this.btnRegister.Name="btnRegister";
			this.btnRegister.UseVisualStyleBackColor=true;
			this.btnRegister.Click+=new System.EventHandler(this.buttonSpecHeader1_Click);
			// 
			// lblAppName
			// 
			resources.ApplyResources(this.lblAppName,"lblAppName");
			this.lblAppName.BackColor=System.Drawing.Color.Transparent;
			this.lblAppName.ForeColor=System.Drawing.Color.DarkBlue;
			this.lblAppName.Name="lblAppName";
			// 
			// lblWait
			// 
			resources.ApplyResources(this.lblWait,"lblWait");
			this.lblWait.BackColor=System.Drawing.Color.Transparent;
			this.lblWait.ForeColor=System.Drawing.Color.DarkBlue;
			this.lblWait.Name="lblWait";
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose,"btnClose");
			this.btnClose.Image=MP3JoinerExpert.Properties.Resources.arrow_right_blue;
			this.btnClose.Name="btnClose";
			this.btnClose.UseVisualStyleBackColor=true;
			this.btnClose.Click+=new System.EventHandler(this.btnClose_Click);
			// 
			// lblMsg
			// 
			this.lblMsg.BackColor=System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblMsg,"lblMsg");
			this.lblMsg.Name="lblMsg";
			this.lblMsg.Click+=new System.EventHandler(this.lblMsg_Click);
			// 
			// btnBuy
			// 
			this.btnBuy.BackColor=System.Drawing.Color.Gold;
			resources.ApplyResources(this.btnBuy,"btnBuy");
			this.btnBuy.ForeColor=System.Drawing.Color.DarkBlue;
			this.btnBuy.Image=MP3JoinerExpert.Properties.Resources.cart_icon_b_24;
			this.btnBuy.Name="btnBuy";
			this.btnBuy.UseVisualStyleBackColor=false;
			this.btnBuy.Click+=new System.EventHandler(this.btnBuy_Click);
			// 
			// frmPurchase
			// 
			resources.ApplyResources(this,"$this");
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblAppName);
			this.Controls.Add(this.lblWait);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnBuy);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="frmPurchase";
			this.ShowInTaskbar=true;
			this.Load+=new System.EventHandler(this.frmPurchase_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
