// Stand-in for uniSWF (not its code): the pumpkin.* display list, movie clips with timelines,
// frame labels and frame scripts, text fields and mouse events. Symbols come from the plain
// placeholder files Resources/swfs/*.swf.txt, which hold structure and timelines, no art.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pumpkin.events;
using pumpkin.text;

namespace pumpkin.events
{
	public delegate void EventCallback(CEvent e);

	public class CEvent
	{
		public string type;
		public object target;

		public CEvent(string type) { this.type = type; }
	}

	public class MouseEvent : CEvent
	{
		public const string CLICK = "click";
		public const string MOUSE_DOWN = "mouseDown";
		public const string MOUSE_UP = "mouseUp";
		public const string MOUSE_LEAVE = "mouseLeave";

		public MouseEvent(string type) : base(type) { }
	}

	public class EventDispatcher
	{
		readonly Dictionary<string, List<EventCallback>> listeners = new Dictionary<string, List<EventCallback>>();

		// Adding the same listener twice keeps one.
		public void addEventListener(string type, EventCallback listener)
		{
			List<EventCallback> list;
			if (!listeners.TryGetValue(type, out list)) listeners[type] = list = new List<EventCallback>();
			if (!list.Contains(listener)) list.Add(listener);
		}

		public void removeEventListener(string type, EventCallback listener)
		{
			List<EventCallback> list;
			if (listeners.TryGetValue(type, out list)) list.Remove(listener);
		}

		/// <summary>Calls this object's listeners, then its parents' (mouse events bubble).</summary>
		public void dispatchEvent(CEvent e)
		{
			List<EventCallback> list;
			if (listeners.TryGetValue(e.type, out list))
				foreach (EventCallback listener in list.ToArray()) listener(e);
			pumpkin.display.DisplayObject shown = this as pumpkin.display.DisplayObject;
			if (shown != null && shown.parent != null) shown.parent.dispatchEvent(e);
		}
	}
}

namespace pumpkin.text
{
	public class TextField : pumpkin.display.DisplayObject
	{
		public string text = "";
	}
}

namespace pumpkin.swf
{
	public static class BitmapTextField
	{
		public static int globalPixelSnapping;
	}
}

namespace pumpkin.display
{
	public class DisplayObject : EventDispatcher
	{
		public string name;
		public DisplayObjectContainer parent { get; internal set; }
		public float x, y;
		public float scaleX = 1f, scaleY = 1f;
		public float alpha = 1f;
		public bool visible = true;
	}

	public class DisplayObjectContainer : DisplayObject
	{
		internal readonly List<DisplayObject> children = new List<DisplayObject>();

		public DisplayObject addChild(DisplayObject child)
		{
			if (child.parent != null) child.parent.removeChild(child);
			children.Add(child);
			child.parent = this;
			return child;
		}

		public DisplayObject removeChild(DisplayObject child)
		{
			if (children.Remove(child)) child.parent = null;
			return child;
		}

		public int getChildIndex(DisplayObject child) { return children.IndexOf(child); }

		public T getChildByName<T>(string name) where T : DisplayObject
		{
			foreach (DisplayObject child in children)
				if (child.name == name) return child as T;
			return null;
		}

		internal void Advance()
		{
			foreach (DisplayObject child in children.ToArray())
			{
				MovieClip clip = child as MovieClip;
				if (clip != null) clip.Tick();
				DisplayObjectContainer container = child as DisplayObjectContainer;
				if (container != null) container.Advance();
			}
		}
	}

	public class Stage : DisplayObjectContainer
	{
		public DisplayObject focus;

		/// <summary>The topmost visible clip whose path of instance names ends with path.</summary>
		public MovieClip findClip(string path)
		{
			return Find(this, "", path);
		}

		static MovieClip Find(DisplayObjectContainer container, string prefix, string path)
		{
			for (int i = container.children.Count - 1; i >= 0; i--)
			{
				DisplayObject child = container.children[i];
				if (!child.visible) continue;
				string own = prefix + child.name;
				MovieClip clip = child as MovieClip;
				if (clip == null) continue;
				MovieClip inner = Find(clip, own + "/", path);
				if (inner != null) return inner;
				if (own == path || own.EndsWith("/" + path)) return clip;
			}
			return null;
		}

		/// <summary>One line per visible clip (frame and label) and text field (text).</summary>
		public string describe()
		{
			var sb = new StringBuilder();
			Describe(this, 0, sb);
			return sb.ToString();
		}

		static void Describe(DisplayObjectContainer container, int depth, StringBuilder sb)
		{
			foreach (DisplayObject child in container.children)
			{
				if (!child.visible) continue;
				sb.Append(' ', depth * 2).Append(child.name);
				MovieClip clip = child as MovieClip;
				if (clip != null)
				{
					sb.Append(" frame ").Append(clip.currentFrame);
					if (clip.currentLabel != null) sb.Append(" [").Append(clip.currentLabel).Append(']');
					sb.AppendLine();
					Describe(clip, depth + 1, sb);
				}
				else
				{
					sb.Append(" \"").Append(((TextField)child).text).AppendLine("\"");
				}
			}
		}
	}

	public class MovieClip : DisplayObjectContainer
	{
		int frame = 1;
		int frames = 1;
		bool playing = true;
		readonly List<KeyValuePair<int, string>> labels = new List<KeyValuePair<int, string>>();
		readonly Dictionary<string, EventCallback> frameScripts = new Dictionary<string, EventCallback>();

		/// <summary>"swfs/file.swf:symbol" builds a new instance of that symbol.</summary>
		public MovieClip(string linkage)
		{
			int colon = linkage.LastIndexOf(':');
			Symbol symbol = Library.Get(linkage.Substring(0, colon), linkage.Substring(colon + 1));
			Build(symbol);
		}

		MovieClip(Symbol symbol) { Build(symbol); }

		void Build(Symbol symbol)
		{
			name = symbol.name;
			frames = symbol.frames;
			labels.AddRange(symbol.labels);
			foreach (Symbol part in symbol.children)
			{
				DisplayObject child = part.isText ? (DisplayObject)new TextField() : new MovieClip(part);
				child.name = part.name;
				addChild(child);
			}
		}

		public int currentFrame { get { return frame; } }
		public int getCurrentFrame() { return frame; }
		public int totalFrames { get { return frames; } }
		public bool isPlaying { get { return playing; } }

		/// <summary>The last label at or before the playhead.</summary>
		public string currentLabel
		{
			get
			{
				string found = null;
				foreach (var label in labels)
					if (label.Key <= frame) found = label.Value;
				return found;
			}
		}

		public void play() { playing = true; }
		public void stop() { playing = false; }

		public void gotoAndStop(int frame) { Seek(frame); playing = false; }
		public void gotoAndStop(string label) { gotoAndStop(FrameOf(label)); }
		public void gotoAndPlay(int frame) { Seek(frame); playing = true; }
		public void gotoAndPlay(string label) { gotoAndPlay(FrameOf(label)); }

		/// <summary>The handler runs each time playback enters the labelled frame.</summary>
		public void addFrameScript(string label, EventCallback handler) { frameScripts[label] = handler; }

		void Seek(int target) { frame = Math.Max(1, Math.Min(frames, target)); }

		int FrameOf(string label)
		{
			foreach (var l in labels)
				if (l.Value == label) return l.Key;
			throw new ArgumentException("No frame label '" + label + "' in " + name);
		}

		internal void Tick()
		{
			if (!playing || frames == 1) return;
			frame = frame >= frames ? 1 : frame + 1;
			foreach (var label in labels)
			{
				EventCallback script;
				if (label.Key == frame && frameScripts.TryGetValue(label.Value, out script))
					script(new CEvent("frameScript") { target = this });
			}
		}
	}

	internal sealed class Symbol
	{
		public string name;
		public bool isText;
		public int frames = 1;
		public readonly List<KeyValuePair<int, string>> labels = new List<KeyValuePair<int, string>>();
		public readonly List<Symbol> children = new List<Symbol>();
	}

	/// <summary>
	/// Reads Resources/swfs/NAME.swf.txt: one line per symbol or child, indented two spaces per
	/// level; after the name come "text" for a text field, a frame count, and label@frame pairs.
	/// </summary>
	internal static class Library
	{
		static readonly Dictionary<string, Dictionary<string, Symbol>> files = new Dictionary<string, Dictionary<string, Symbol>>();

		public static Symbol Get(string file, string symbol)
		{
			Dictionary<string, Symbol> symbols;
			if (!files.TryGetValue(file, out symbols)) files[file] = symbols = Read(file);
			Symbol found;
			if (!symbols.TryGetValue(symbol, out found)) throw new ArgumentException("No symbol '" + symbol + "' in " + file);
			return found;
		}

		static Dictionary<string, Symbol> Read(string file)
		{
			var symbols = new Dictionary<string, Symbol>();
			var open = new List<Symbol>();
			foreach (string raw in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", file + ".txt")))
			{
				string line = raw.TrimEnd();
				if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
				int depth = (line.Length - line.TrimStart().Length) / 2;
				string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				var s = new Symbol { name = words[0] };
				for (int i = 1; i < words.Length; i++)
				{
					int at = words[i].IndexOf('@');
					if (words[i] == "text") s.isText = true;
					else if (at < 0) s.frames = int.Parse(words[i]);
					else s.labels.Add(new KeyValuePair<int, string>(int.Parse(words[i].Substring(at + 1)), words[i].Substring(0, at)));
				}
				if (depth == 0) symbols[s.name] = s;
				else open[depth - 1].children.Add(s);
				if (open.Count > depth) open.RemoveRange(depth, open.Count - depth);
				open.Add(s);
			}
			return symbols;
		}
	}
}
