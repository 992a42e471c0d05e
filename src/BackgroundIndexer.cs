/*
 * Runs as a hidden tray form that keeps a file index up to date while folders change, saving the
 * index after each change. The constructor watches the settings file and the indexer work folder,
 * removes leftover marker files, writes its own process-id marker, loads the index and then builds
 * one watcher per configured folder. Marker files in the work folder coordinate processes: another
 * indexer's marker makes this one exit, and a file starting with "AdvancedLibrary" pauses indexing
 * until it is deleted, when the index is reloaded. Every watcher marshals its events onto the
 * form's thread through SynchronizingObject.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace  Advanced_Library
{
	public partial class BackgroundIndexer : Form
	{
		private FileIndexer FI = null;
		private BackgroundIndexerSettings BIS = null;
		private string Process_Prefix;
		private string Process_String;
		private int Process_Id;
		// event watcher
		private FileSystemWatcher BackgroundIndexerSettingsWatch = null;
		private FileSystemWatcher BackgroundIndexerWorkWatch = null;
		// file watcher
		List<FileSystemWatcher> lFSW = null;
		private string Filefilter = "*.*";
		/// <summary>
		/// While true, the folder-watcher handlers return at once; it is set during InitFSW, while
		/// paused and while exiting.
		/// </summary>
		private bool disabled = false;
		// delete check
		private FileIndexFolder fifDeleted = null;
		// counter for debugging
		private ulong UpdateCount = 0;
		private String Status = "";

		public BackgroundIndexer ()
		{
			InitializeComponent ();

			BIS = new BackgroundIndexerSettings ();
			Process thisProcess = Process.GetCurrentProcess ();
			Process_Prefix = "BackgroundIndexer";
			Process_Id = thisProcess.Id;
			// For process id 1234 this gives "BackgroundIndexer.1234", which the work watcher
			// compares against event names to tell its own marker from another indexer's.
			Process_String = Process_Prefix + "." +Process_Id.ToString ();

			// The watchers below need the settings and indexer folders to exist.
			Util.CreateSettingsFolders ();

			FileInfo BackgroundIndexerSettingsLocation = new FileInfo (Util.SettingsPath+BIS.SettingsFile);
			BackgroundIndexerSettingsWatch = new FileSystemWatcher (BackgroundIndexerSettingsLocation.DirectoryName, BackgroundIndexerSettingsLocation.Name);
			BackgroundIndexerSettingsWatch.IncludeSubdirectories = false;
			BackgroundIndexerSettingsWatch.Changed += new FileSystemEventHandler (BackgroundIndexerSettingsWatch_Changed);
			// Marshalling onto the form's thread means the handlers run one at a time, so FI,
			// fifDeleted and notifyIcon1 are used without locks.
			BackgroundIndexerSettingsWatch.SynchronizingObject = this;
			BackgroundIndexerSettingsWatch.EnableRaisingEvents = true;

			BackgroundIndexerWorkWatch = new FileSystemWatcher (Util.IndexerPath);
			BackgroundIndexerWorkWatch.IncludeSubdirectories = false;
			BackgroundIndexerWorkWatch.Changed += new FileSystemEventHandler (BackgroundIndexerWorkWatch_Event);
			BackgroundIndexerWorkWatch.Created += new FileSystemEventHandler (BackgroundIndexerWorkWatch_Event);
			BackgroundIndexerWorkWatch.Deleted += new FileSystemEventHandler (BackgroundIndexerWorkWatch_Event);
			BackgroundIndexerWorkWatch.SynchronizingObject = this;
			// The work watcher is already running here, so the cleanup and marker creation below
			// raise events; the own marker matches Process_String and is ignored.
			BackgroundIndexerWorkWatch.EnableRaisingEvents = true;

			// clean older process files
			string[]files = Directory.GetFileSystemEntries (Util.IndexerPath, Process_Prefix + ".*");
			foreach (string s in files)
			{
				try
				{
					File.Delete (s);
				}
				catch
				{
				}
			}

			// crete process file
			FileInfo fPid = new FileInfo (Util.IndexerPath + Process_String);
			// Create returns an open stream; closing it at once leaves an empty file whose name
			// alone is the marker.
			fPid.Create ().Close ();

			FI = Util.LoadFileIndex ();
			FI.WorkAsBackgroundIndexer = true;

			InitFSW ();
			SetStatusText (null);
		}

		public void InitFSW ()
		{
			disabled = true;

			if (lFSW != null)
			{
				foreach (FileSystemWatcher fsw in lFSW)
				{
					fsw.EnableRaisingEvents = false;
					fsw.Dispose ();
				}
			}

			// Each watcher is recursive and reports only file and directory name changes, so
			// content edits raise no events.
			lFSW = new List<FileSystemWatcher> (BIS.Watchpaths.Count);
			FileSystemWatcher fileSystemWatcher;
			foreach (String watchpath in BIS.Watchpaths)
			{
				fileSystemWatcher = new FileSystemWatcher (watchpath, Filefilter);
				fileSystemWatcher.Created += new FileSystemEventHandler (fileSystemWatcher_Created);
				fileSystemWatcher.Deleted += new FileSystemEventHandler (fileSystemWatcher_Deleted);
				fileSystemWatcher.Renamed += new RenamedEventHandler (fileSystemWatcher_Renamed);
				fileSystemWatcher.SynchronizingObject = this;
				fileSystemWatcher.EnableRaisingEvents = true;
				fileSystemWatcher.IncludeSubdirectories = true;
				fileSystemWatcher.NotifyFilter = NotifyFilters.DirectoryName | NotifyFilters.FileName;
				lFSW.Add (fileSystemWatcher);
			}
			disabled = false;
		}

		private void fileSystemWatcher_Changed (object sender, FileSystemEventArgs e)
		{
			if (disabled == true)
				return;
		}

		void fileSystemWatcher_Created (object sender, FileSystemEventArgs e)
		{
			if (disabled == true)
				return;

			// A move between watched folders arrives as Deleted then Created. The entry remembered
			// in fifDeleted pairs with this Created only if its path ends with the separator plus
			// e.Name and its UTC creation and write times, formatted to the second, match; then
			// the index entry is moved instead of re-indexed. For example, deleting C:\A\Docs and
			// creating D:\B\Docs with equal times calls MoveFolder(C:\A\Docs, D:\B\Docs). Any
			// other Created clears fifDeleted.
			if (fifDeleted != null)
			{
				if (fifDeleted.Path.EndsWith (Path.DirectorySeparatorChar + e.Name) == true)
				{
					DirectoryInfo di = new DirectoryInfo (e.FullPath);
					if (di.CreationTimeUtc.ToString ("yyyyMMddHHmmss").Equals (fifDeleted.CreationTime)
						&& di.LastWriteTimeUtc.ToString ("yyyyMMddHHmmss").Equals (fifDeleted.ChangeTime))
					{
						// move it, so we have not to reindex
						FI.MoveFolder (fifDeleted.Path, e.FullPath);
						SaveIndex ();
						fifDeleted = null;
						return;
					}
					fifDeleted = null;
				}
				else
				{
					fifDeleted = null;
				}
			}
			// add file
			FI.Add (e.FullPath);
			SaveIndex ();
		}

		void fileSystemWatcher_Deleted (object sender, FileSystemEventArgs e)
		{
			if (disabled == true)
				return;
			// delete it
			fifDeleted = FI.GetFileIndexFolder (e.FullPath);
			if (FI.Delete (e.FullPath))
				SaveIndex ();
		}

		void fileSystemWatcher_Renamed (object sender, FileSystemEventArgs e)
		{
			if (disabled == true) return;
			// This handler is subscribed only to Renamed events, so e carries the old path.
			RenamedEventArgs ev = (RenamedEventArgs)e;
			// rename it in file index
			if (Directory.Exists (ev.FullPath))
			{
				// first check index for old title AND RENAME
				FI.RenameFolder (ev.OldFullPath, ev.FullPath);
				SaveIndex ();
			}
			else if (File.Exists (ev.FullPath))
			{
				// rename lnk-file
				FileInfo fi = new FileInfo (ev.FullPath);
				FI.CheckIndexDirectory (fi.Directory, true);
				SaveIndex ();
			}
		}

		private void BackgroundIndexerSettingsWatch_Changed (object sender, FileSystemEventArgs e)
		{
			// Settings are reread from disk and all folder watchers rebuilt for the new watch
			// paths.
			BIS = new BackgroundIndexerSettings ();
			InitFSW ();
		}

		private void BackgroundIndexerWorkWatch_Event (object sender, FileSystemEventArgs e)
		{
			if (e.ChangeType == WatcherChangeTypes.Created || e.ChangeType == WatcherChangeTypes.Changed)
			{
				// new process.? kill itself
				if (Process_String.Equals (e.Name))
				{
					// do nothing because it's the own start file
				}
				else if (e.Name.StartsWith (Process_Prefix + "."))
				{
					// not his own process id, so it's a new indexer soon exit
					disabled = true;
					notifyIcon1.ShowBalloonTip (5000, "Indexer Exiting", "Background indexer exiting, because another indexer started", ToolTipIcon.Info);
					Thread.Sleep (5000);
					notifyIcon1.Visible = false;
					notifyIcon1.Dispose ();
					Application.Exit ();
				}
				else if (e.Name.StartsWith ("AdvancedLibrary"))
				{
					// library starts indexing //indexfile deleted or target index file corrupt
					disabled = true;
					// saveindex not needed, because we hold the index
					notifyIcon1.ShowBalloonTip (5000, "Indexing paused", "Background indexing paused while Advanced Library generates new index", ToolTipIcon.Info);
					SetStatusText ("Background indexing paused while Advanced Library generates new index");
				}
			}
			// if one of our file is deleted, we go again in indexing
			else if (e.ChangeType == WatcherChangeTypes.Deleted)
			{
				if (e.Name.StartsWith ("AdvancedLibrary"))
				{
					disabled = true;
					notifyIcon1.ShowBalloonTip (5000, "Resuming indexing", "Background indexing resumes after Advanced Library generated new index", ToolTipIcon.Info);
					// reload index
					FI = Util.LoadFileIndex ();
					FI.WorkAsBackgroundIndexer = true;
					InitFSW ();
					SetStatusText (null);
				}
			}
		}

		private void exitToolStripMenuItem_Click ( object sender, EventArgs e )
		{
			// simply exit without saving the new index
			try
			{
				// Failure to remove the marker is ignored; every change was already saved by
				// SaveIndex.
				File.Delete (Util.IndexerPath + Process_String);
			}
			catch
			{
			}
			notifyIcon1.Visible = false;
			notifyIcon1.Dispose ();
			Application.Exit ();
		}

		private void SaveIndex ()
		{
			UpdateCount++;
			SetStatusText (null);
			// The index is written after every single change.
			Util.SaveFileIndex (FI, true);
		}

		private void SetStatusText ( String s )
		{
			// An empty or null text shows the save count, for example "Index Updated 3 time(s)"
			// after three saves.
			if (String.IsNullOrEmpty (s))
				Status = "Index Updated " + UpdateCount.ToString () + " time(s)";
			else
				Status = s;
		}

		private void toolStripMenuItem1_Click ( object sender, EventArgs e )
		{
			notifyIcon1.ShowBalloonTip (5000, "Status", Status, ToolTipIcon.Info);
		}

		private void BackgroundIndexer_FormClosed ( object sender, FormClosedEventArgs e )
		{
			// Unlike the Exit menu, this delete is not wrapped in a try block.
			File.Delete (Util.IndexerPath+Process_String);
		}

		private void BackgroundIndexer_VisibleChanged ( object sender, EventArgs e )
		{
			// Hiding on any visibility change keeps the form off screen, leaving only the tray
			// icon.
			if (Visible)
				Hide ();
		}
	}
}
