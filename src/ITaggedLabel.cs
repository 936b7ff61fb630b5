/// <summary>
/// A label whose shown text can be read and replaced.
/// </summary>
public interface ITaggedLabel
{
    string Text { get; set; }
}
