// Stand-in for the GUI add-on whose interfaces src/ holds; no registry serves it. src/ only names
// these types, so they are empty.
public interface IUIObject{}

public interface IKeyFocusable{}

public struct POINTER_INFO{}

public class SpriteRoot{}

public class CSpriteFrame{}
