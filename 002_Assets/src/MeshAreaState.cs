/// <summary>
/// Mesh area lifecycle states: loading, loaded and released, numbered from zero.
/// </summary>
public enum MeshAreaState
{
    LOADING = 0,
    LOADED = 1,
    RELEASE = 2,
}
