using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: loads the lobby, runs the frame loop in real time, prints the screen whenever it changes
/// and the log lines as they come, and takes typed lines as clicks. The end of input quits.
/// </summary>
public static class KhoiDong
{
	public static void Main(string[] args)
	{
		Console.OutputEncoding = System.Text.Encoding.UTF8;
		DungCanh.DangKy();
		Application.logMessageReceived += (s, stackTrace, loai) => Console.WriteLine((loai == LogType.Log ? "[log] " : "[error] ") + s);
		ConcurrentQueue<string> lenh = new ConcurrentQueue<string>();
		Thread doc = new Thread(() => {
			string dong;
			while ((dong = Console.ReadLine()) != null)
				lenh.Enqueue(dong.Trim());
			lenh.Enqueue(null);
		});
		doc.IsBackground = true;
		doc.Start();

		SceneManager.LoadScene("SanhCho");
		Stopwatch dongHo = Stopwatch.StartNew();
		double truoc = 0;
		string manHinhCu = null;
		while (!Application.daThoat) {
			string l;
			while (!Application.daThoat && lenh.TryDequeue(out l)) {
				if (l == null)
					Application.Quit();
				else if (l.Length > 0 && !ManHinh.Nhan(l))
					Console.WriteLine("? nothing answers to \"" + l + "\"");
			}
			double bay = dongHo.Elapsed.TotalSeconds;
			Engine.Step((float)(bay - truoc));
			truoc = bay;
			string manHinh = ManHinh.Ve();
			if (manHinh != manHinhCu) {
				Console.WriteLine("----------------------------------------");
				Console.WriteLine(manHinh);
				manHinhCu = manHinh;
			}
			Thread.Sleep(50);
		}
	}
}
