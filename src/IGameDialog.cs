/// <summary>
/// Dialog contract with a paired Open and Close.
/// </summary>
public interface IGameDialog {

	void Open();
	void Close();
}
