/// <summary>
/// Contract for objects that fill themselves from a parsed JSONObject.
/// </summary>
public interface JsonInterFace
{
    void FromJson(JSONObject data);
}
