// Replacement for NGUI (widget state and non-drawing work only; nothing is drawn): NGUIText (only its Alignment).
public static class NGUIText {
	public enum Alignment { Automatic, Left, Center, Right }
}
