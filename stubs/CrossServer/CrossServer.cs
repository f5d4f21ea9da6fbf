// Stand-in for the cross-promotion server that the game's CROSS_URL names, not that server: a small HTTP server
// on 127.0.0.1 that the game reaches as its http_proxy. It answers /cross/ with "imageURL|link", serves a blank
// banner image, and prints each request it gets.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class CrossServer {
	public const string IMAGE_URL = "http://cross.example/banner.png";
	public const string LINK = "http://cross.example/app";
	
	private readonly TcpListener listener;
	private readonly byte[] banner = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "banner.png"));
	
	// port 0 takes a free one
	public CrossServer(int port) {
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		new Thread(serve) {IsBackground = true}.Start();
	}
	
	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
	
	public void Stop() {
		listener.Stop();
	}
	
	public static void Main(string[] args) {
		CrossServer server = new CrossServer(args.Length > 0 ? int.Parse(args[0]) : 8765);
		Console.WriteLine("cross-promotion stand-in on 127.0.0.1:" + server.Port);
		Thread.Sleep(Timeout.Infinite);
	}
	
	private void serve() {
		try {
			while (true) {
				using (TcpClient client = listener.AcceptTcpClient()) {
					answer(client.GetStream());
				}
			}
		} catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException) {
			// stopped, perhaps before the first accept
		}
	}
	
	private void answer(NetworkStream stream) {
		StreamReader reader = new StreamReader(stream, Encoding.ASCII);
		string request = reader.ReadLine() ?? "";
		for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine()) {
		}
		Console.WriteLine(request);
		
		// a proxy gets the whole URL, a server only its path
		string[] words = request.Split(' ');
		string path = words.Length > 1 ? words[1] : "/";
		Uri url;
		if (Uri.TryCreate(path, UriKind.Absolute, out url)) {
			path = url.AbsolutePath;
		}
		
		if (path.StartsWith("/cross/")) {
			send(stream, "200 OK", "text/plain", Encoding.UTF8.GetBytes(IMAGE_URL + "|" + LINK));
		} else if (path == "/banner.png") {
			send(stream, "200 OK", "image/png", banner);
		} else {
			send(stream, "404 Not Found", "text/plain", Encoding.UTF8.GetBytes("not found"));
		}
	}
	
	private static void send(NetworkStream stream, string status, string type, byte[] body) {
		byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write(head, 0, head.Length);
		stream.Write(body, 0, body.Length);
	}
}
