// Stand-in for the SimpleInput asset.
public static class SimpleInput
{
    public static bool GetMouseButton(int button) => UnityEngine.Input.GetMouseButton(button);
}
