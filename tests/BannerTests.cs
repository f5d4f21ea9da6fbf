using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using Xunit;

public class BannerTests {
	// plays until the banner shows, for at most two seconds of the clock
	private static bool bannerShown(Host host) {
		for (int i = 0; i < 40 && host.View("BannerView") == null; i++) {
			host.Run(0.05f);
			Thread.Sleep(50);
		}
		return host.View("BannerView") != null;
	}
	
	[Fact]
	public void TheBannerComesFromTheCrossServerAndIsCached() {
		CrossServer server = new CrossServer(0);
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
		string folder = Play.Saved();
		string requests = Play.Output(() => {
			Assert.False(bannerShown(Play.Launch(folder)));
			Host host = Play.Launch(folder);
			Assert.True(bannerShown(host));
			Assert.Contains("[BannerClose bt_close]", host.View("BannerView"));
			Assert.Contains("OpenURL: " + CrossServer.LINK, Play.Output(() => host.Press("Banner")));
			Assert.Null(host.View("BannerView"));
		});
		Assert.Contains("GET " + CrossServer.IMAGE_URL, requests);
		
		requests = Play.Output(() => {
			Host host = Play.Launch(folder);
			Assert.True(bannerShown(host));
			host.Press("BannerClose");
			host.Command("resume");
			Assert.False(bannerShown(host));
			
			UnityEngine.Application.persistentDataPath = folder;
			SecurityPlayerPrefs.SetString("banner", DateTime.UtcNow.AddHours(-5).ToString());
			host.Command("resume");
			Assert.True(bannerShown(host));
		});
		Assert.Contains("GET http://cross.example/cross/", requests);
		Assert.DoesNotContain("banner.png", requests);
		server.Stop();
	}
	
	// the cross server answers, but the banner image can't be had
	private class ImageUnreachable : IWebProxy {
		public Uri server;
		public Uri closed;
		public ICredentials Credentials { get; set; }
		public Uri GetProxy(Uri destination) { return destination.AbsolutePath.StartsWith("/cross/") ? server : closed; }
		public bool IsBypassed(Uri host) { return false; }
	}
	
	[Fact]
	public void ABannerThatFailsToDownloadIsNeitherShownNorCached() {
		CrossServer server = new CrossServer(0);
		CrossServer closed = new CrossServer(0);
		closed.Stop();
		HttpClient.DefaultProxy = new ImageUnreachable {server = new Uri("http://127.0.0.1:" + server.Port), closed = new Uri("http://127.0.0.1:" + closed.Port)};
		string folder = Play.Saved("OpenCount", "1");
		Play.Output(() => Assert.False(bannerShown(Play.Launch(folder))));
		
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
		string requests = Play.Output(() => Assert.True(bannerShown(Play.Launch(folder))));
		Assert.Contains("GET " + CrossServer.IMAGE_URL, requests);
		server.Stop();
	}
	
	[Fact]
	public void WithoutTheServerTheGamePlaysWithoutABanner() {
		CrossServer server = new CrossServer(0);
		server.Stop();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
		string folder = Play.Saved("OpenCount", "1");
		Host host = Play.Launch(folder);
		Assert.False(bannerShown(host));
		host.Spin();
		Assert.Equal(594 + host.Number("WINNINGS"), host.Number("CREDITS"));
	}
}
