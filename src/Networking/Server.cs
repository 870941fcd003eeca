/*
 * Accepts TCP clients on this machine's preferred private address and serves each client on its
 * own background thread. Start begins listening and makes a thread-pool timer check for waiting
 * connections once a second. Each accepted socket goes to StartClientServer, which answers every
 * incoming string with the device's current online data.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Security.Permissions;
using System.Threading;

namespace Jalnetia.Networking
{
	[SocketPermission(SecurityAction.Demand, Unrestricted = true)]
	public class Server
	{
		private TcpListener tcpDinleyicisi;
		private Timer timer;
		private DeviceInterface.JalnetiaInterface jalnetiaFace;
		public Server(DeviceInterface.JalnetiaInterface jalnetiaFace,int port)
		{
			this.jalnetiaFace = jalnetiaFace;
			tcpDinleyicisi = new TcpListener(NetUtilities.FindIPAddress(true), port);
			timer = new Timer(new TimerCallback(ListenClients));

		}

		public void Start()
		{
			tcpDinleyicisi.Start();
			timer.Change(1000, 1000);
		}

		void ListenClients(Object obj)
		{
      // Checking Pending first means AcceptSocket is reached only when a connection is already
      // waiting, and at most one is accepted per tick.
      if(tcpDinleyicisi.Pending())
			 {
				Console.WriteLine(DateTime.Now);
				Console.WriteLine("Yeni biri geldi");
				Socket baglantiSoketi = tcpDinleyicisi.AcceptSocket();
				if (baglantiSoketi.Connected == false)
				{
					Console.WriteLine(DateTime.Now);
					Console.WriteLine("Bağlantı hatası");
					
				}                                                        
				else
				{
					Thread th=new Thread(new ParameterizedThreadStart(StartClientServer));
					th.IsBackground = true;
					th.Start(baglantiSoketi);
				}
			}
			 
		}

		void StartClientServer(Object obj)
		{
			while (true)
			{

				Socket baglantiSoketi = (Socket)obj;
				NetworkStream AgAkimi = new NetworkStream(baglantiSoketi);//Ag akimi olusturuluyor
				BinaryWriter AkimYazici = new BinaryWriter(AgAkimi);
				BinaryReader AkimOkuyucu = new BinaryReader(AgAkimi);

				try {
					// The request is read only to wait for the next one; its content is not used.
					string Oku = AkimOkuyucu.ReadString();
					var onlineData = jalnetiaFace.GetOnlineData();
					
					// When there is no data, nothing is written, so the client's read waits until
					// its own timeout.
					if(onlineData != null && onlineData.Length != 0)
					{
						string commandOut = "";

						foreach(var line in onlineData)
						{
							// For example, the lines "1.5" and "2" produce "1.5 \n2 \n".
							commandOut += line + " \n";
						}
						AkimYazici.Write(commandOut);
						AkimYazici.Flush();
					}
				}
				catch
				{
					// Any read or write failure, including the client disconnecting, closes the
					// socket and ends this thread.
					Console.WriteLine(DateTime.Now);
					Console.WriteLine("Sunucu hatası!");
					baglantiSoketi.Close();
					return;

				}


			}
		}


	}
}
