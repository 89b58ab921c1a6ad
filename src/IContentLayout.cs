/// <summary>
/// Contract for content that is set up through a single Startup call.
/// </summary>
public interface IContentLayout {

	void Startup();
}
