/// <summary>
/// OnToggleSelected callbacks receive a PropsInfo; toggle groups activate an entry by index.
/// </summary>
public delegate void OnToggleSelected(QWData.PropsInfo propsInfo);

public interface IToggleGroup
{
    void ClickActive(int index);
}
