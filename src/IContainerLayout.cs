/// <summary>
/// Contract for a layout that can be opened and closed.
/// </summary>
public interface IContainerLayout {

	void OpenLayout();
	void CloseLayout();
}
