// Stand-in for the internet date service NetTime asks (www.beijing-time.org/time15.asp): a local HTTP server
// that answers every request, proxy requests included, with the current date and time of UTC+8.
// Start: dotnet run --project stubs/DateServer -- PORT, then run the game with http_proxy=http://127.0.0.1:PORT
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public static class DateServer {
	// The answer, computed at each request: t0=unix ms;nyear=;nmonth=;nday=;nhrs=;nmin=;nsec=
	public static string Answer(){
		DateTimeOffset now = DateTimeOffset.UtcNow;
		DateTimeOffset t = now.ToOffset(TimeSpan.FromHours(8));
		return "t0=" + now.ToUnixTimeMilliseconds() + ";nyear=" + t.Year + ";nmonth=" + t.Month + ";nday=" + t.Day
			+ ";nhrs=" + t.Hour + ";nmin=" + t.Minute + ";nsec=" + t.Second;
	}

	// Serves on 127.0.0.1:port in the background (0 = any free port); returns the bound port.
	public static int Start(int port){
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(async () => {
			while (true) {
				TcpClient client = await listener.AcceptTcpClientAsync();
				_ = Task.Run(() => Serve(client));
			}
		});
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	static void Serve(TcpClient client){
		using (client) {
			NetworkStream stream = client.GetStream();
			// Reads the request head, whatever its line says, then answers and closes.
			StringBuilder head = new StringBuilder();
			byte[] buffer = new byte[4096];
			int n;
			while (!head.ToString().Contains("\r\n\r\n") && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
				head.Append(Encoding.ASCII.GetString(buffer, 0, n));
			byte[] body = Encoding.ASCII.GetBytes(Answer());
			byte[] top = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: "
				+ body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(top, 0, top.Length);
			stream.Write(body, 0, body.Length);
		}
	}

	static void Main(string[] args){
		int port = Start(int.Parse(args[0]));
		Console.WriteLine("Date server on http://127.0.0.1:" + port);
		Thread.Sleep(Timeout.Infinite);
	}
}
