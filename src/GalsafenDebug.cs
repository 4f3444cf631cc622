/// <summary>
/// Logger whose static Log ignores its argument, so calls print nothing.
/// </summary>
class GalsafenDebug {

	public GalsafenDebug() {

	}
	
	public static void Log(object sStr) {
	}
}
