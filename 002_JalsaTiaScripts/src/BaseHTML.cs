/// <summary>
/// Stores two protected boolean flags from its constructor for subclasses to read.
/// </summary>
public class BaseHTML
{
    protected bool isLeftReference;
    protected bool isSuggest;

    public BaseHTML(bool isLeftReference, bool isSuggest)
    {
        this.isLeftReference = isLeftReference;
        this.isSuggest = isSuggest;
    }

}
