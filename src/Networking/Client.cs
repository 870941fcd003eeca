/*
 * A small window that connects once over TCP when it loads and then polls the server while its
 * timer runs, showing each reply in the text box. The Open button starts the 500 ms timer. The
 * Close button stops the timer and closes the writer, reader and stream, but the TcpClient itself
 * is closed only in Dispose. Requests and replies are length-prefixed strings from BinaryWriter
 * and BinaryReader, which is the format Server reads and writes.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
namespace Jalnetia.Networking
{
	[SocketPermission(SecurityAction.Demand, Unrestricted = true)]
	public class Client : Form
	{
		public TcpClient Istemci;
		NetworkStream AgAkimi;
		BinaryReader AkimOkuyucu;
		BinaryWriter AkimYazici;
		private Button button1;
		private Button button2;
		private System.Windows.Forms.Timer timer1;
		private RichTextBox richTextBox1;
		private System.ComponentModel.IContainer components = null;

		public Client()
		{
			InitializeComponent();
			
		}

		/// <summary>
		/// If the connect fails, this only logs and returns. The stream fields then stay null, so
		/// every later tick throws, and the tick's catch logs it.
		/// </summary>
		private void Client_Load(object sender, EventArgs e)
		{
			try
			{

				Istemci = new TcpClient();
				Istemci.ReceiveTimeout=250;//NetworkStream dan veri okuma fonksiyonunun 250ms sonra exception fırlatıp 
				//operasyonu iptal etmesini saglar.blocking modda olan okumayı iptal eder.

				Istemci.SendTimeout=10;//NetworkStream dan veri gönderme fonksiyonunun 10ms sonra exception fırlatıp 
				//operasyonu iptal etmesini saglar.blocking modda olan gönderimi iptal eder.


				Istemci.Connect("server-host.example", 1234);

			}
			catch(Exception er)
			{
				Console.WriteLine(DateTime.Now);
				Console.WriteLine("Baglanamadi:"+er);
				return;
			}
			AgAkimi = Istemci.GetStream();
			AkimOkuyucu = new BinaryReader(AgAkimi);
			AkimYazici = new BinaryWriter(AgAkimi);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			timer1.Enabled = true;
		}

		private void button2_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			try
			{
				AkimYazici.Close();
				AkimOkuyucu.Close();
				AgAkimi.Close();
			}
			catch
			{
				MessageBox.Show("Düzgün kapatilamiyor");
			}
		}

	
		/// <summary>
		/// Each tick writes "Action" as a length-prefixed string, one length byte 6 followed by six
		/// bytes. It then blocks until a reply arrives or the 250 ms receive timeout throws.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				AkimYazici.Write("Action");
				AkimYazici.Flush();

				string Oku = AkimOkuyucu.ReadString();
				richTextBox1.Text = Oku;
			}
			catch (Exception ex)
			{
				
				Console.WriteLine(DateTime.Now);
				Console.WriteLine("Client:"+ex.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing && (Istemci != null))
			{
				Istemci.Close();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(280, 50);
			this.button1.TabIndex = 0;
			this.button1.Text = "Open";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(12, 190);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(280, 50);
			this.button2.TabIndex = 1;
			this.button2.Text = "Close";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(12, 78);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(280, 96);
			this.richTextBox1.TabIndex = 4;
			this.richTextBox1.Text = "";
			// 
			// Client
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(303, 251);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Client";
			this.Text = "Client";
			this.Load += new System.EventHandler(this.Client_Load);
			this.ResumeLayout(false);

		}
	}
}
