// Holds the splash flag that the menu clears.
public class Socialmedia {

	public static bool show_splash;
}
