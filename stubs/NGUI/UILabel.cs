// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): UILabel with an approximate
// layout (a CJK glyph is fontSize wide, others half of it) for printedSize, the Resize overflows and url lookup.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : UIWidget {
	public enum Effect { None, Shadow, Outline }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	struct Glyph { public float x, w; public string url; }

	string mText = "";
	int mFontSize = 16, mSpacingX, mSpacingY, mMaxLineCount;
	Overflow mOverflow = Overflow.ShrinkContent;
	public FontStyle fontStyle;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
	public Effect effectStyle;
	public Color effectColor;
	public Vector2 effectDistance;
	public bool applyGradient;
	public Color gradientTop, gradientBottom;

	public string text { get { return mText; } set { mText = value ?? ""; Fit(); } }
	public int fontSize { get { return mFontSize; } set { mFontSize = value; Fit(); } }
	public int spacingX { get { return mSpacingX; } set { mSpacingX = value; Fit(); } }
	public int spacingY { get { return mSpacingY; } set { mSpacingY = value; Fit(); } }
	public int maxLineCount { get { return mMaxLineCount; } set { mMaxLineCount = value; Fit(); } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; Fit(); } }
	float lineHeight { get { return mFontSize + mSpacingY; } }

	public Vector2 printedSize {
		get {
			List<List<Glyph>> tLines = Layout();
			float tW = 0f;
			foreach (List<Glyph> tL in tLines) if (tL.Count > 0) tW = Mathf.Max(tW, tL[tL.Count - 1].x + tL[tL.Count - 1].w);
			return mText.Length == 0 ? Vector2.zero : new Vector2(tW, tLines.Count * lineHeight - mSpacingY);
		}
	}

	protected override void OnResize() { if (mOverflow == Overflow.ResizeHeight) Fit(); }

	// ResizeFreely: the label takes the printed size; ResizeHeight: the printed height at its width
	void Fit() {
		// Only the two Resize overflows change the label's size. NGUI's ShrinkContent lowers the
		// printed font size until the text fits, and its ClampContent hides lines past the height.
		// Here both keep the full layout, so printedSize can exceed the widget.
		if (mOverflow != Overflow.ResizeFreely && mOverflow != Overflow.ResizeHeight) return;
		Vector2 tS = printedSize;
		int tW = mOverflow == Overflow.ResizeFreely ? Mathf.Max(2, Mathf.CeilToInt(tS.x)) : mWidth;
		SetDimensions(tW, Mathf.Max(2, Mathf.CeilToInt(tS.y)));
	}

	List<List<Glyph>> Layout() {
		List<List<Glyph>> tLines = new List<List<Glyph>>();
		List<Glyph> tLine = new List<Glyph>();
		tLines.Add(tLine);
		string tUrl = null;
		float tX = 0f;
		for (int i = 0; i < mText.Length; i++) {
			char c = mText[i];
			// Tags are always read as encoding here. NGUI reads them only while supportEncoding is
			// on, which is its default, and otherwise prints the brackets.
			if (c == '[') {
				int tEnd = mText.IndexOf(']', i);
				if (tEnd > i && IsTag(mText.Substring(i + 1, tEnd - i - 1), ref tUrl)) { i = tEnd; continue; }
			}
			float tW = c >= 0x2E80 ? mFontSize : mFontSize * 0.5f;
			// A line breaks before any glyph that would pass the width, even in the middle of a
			// word. NGUI prefers to break at a space, so for Latin text the line count and
			// printedSize can differ from NGUI's.
			bool tWrap = mOverflow != Overflow.ResizeFreely && tX > 0f && tX + tW > mWidth;
			if (c == '\n' || tWrap) {
				if (mMaxLineCount > 0 && tLines.Count >= mMaxLineCount) break;
				tLine = new List<Glyph>();
				tLines.Add(tLine);
				tX = 0f;
				if (c == '\n') continue;
			}
			tLine.Add(new Glyph { x = tX, w = tW, url = tUrl });
			tX += tW + mSpacingX;
		}
		return tLines;
	}

	// NGUI BBCode: [rrggbb], [rrggbbaa], [aa], [-], [b] [i] [u] [s] [c] [sub] [sup] and their ends, [url=...] [/url]
	static bool IsTag(string _tag, ref string _url) {
		if (_tag.StartsWith("url=")) { _url = _tag.Substring(4); return true; }
		if (_tag == "/url") { _url = null; return true; }
		switch (_tag.TrimStart('/')) { case "-": case "b": case "i": case "u": case "s": case "c": case "sub": case "sup": return true; }
		if (_tag.Length != 2 && _tag.Length != 6 && _tag.Length != 8) return false;
		foreach (char c in _tag) if (!System.Uri.IsHexDigit(c)) return false;
		return true;
	}

	public string GetUrlAtPosition(Vector3 _worldPos) {
		Vector3 tP = transform.InverseTransformPoint(_worldPos);
		Vector2 tO = pivotOffset;
		float tLeft = -tO.x * mWidth, tTop = (1f - tO.y) * mHeight;
		List<List<Glyph>> tLines = Layout();
		int tRow = Mathf.FloorToInt((tTop - tP.y) / lineHeight);
		if (tRow < 0 || tRow >= tLines.Count || tLines[tRow].Count == 0) return null;
		List<Glyph> tLine = tLines[tRow];
		float tLineW = tLine[tLine.Count - 1].x + tLine[tLine.Count - 1].w;
		NGUIText.Alignment tA = alignment;
		if (tA == NGUIText.Alignment.Automatic) tA = tO.x < 0.25f ? NGUIText.Alignment.Left : tO.x > 0.75f ? NGUIText.Alignment.Right : NGUIText.Alignment.Center;
		float tX = tP.x - tLeft - (tA == NGUIText.Alignment.Right ? mWidth - tLineW : tA == NGUIText.Alignment.Center ? (mWidth - tLineW) * 0.5f : 0f);
		foreach (Glyph g in tLine) if (tX >= g.x && tX <= g.x + g.w) return g.url;
		return null;
	}
}
