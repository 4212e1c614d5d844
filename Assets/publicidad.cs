/*
 * On its first Start, this Unity component asks the Android Java class LoadLibraries to load each
 * ad kind whose inspector flag is set. It makes one static Java call per set flag, in a fixed
 * order.
 */
using UnityEngine;

public class publicidad : MonoBehaviour
{
    public bool mostrarIntersticial;
    public bool mostrarVideo;
    public bool mostrarAlert;
    public bool mostrarWall;
    public bool mostrarFoatingAd;
    /// <summary>
    /// This is static, so only the first instance of this class to start makes the calls; later
    /// instances return at once whatever their flags.
    /// </summary>
    static bool Initialized = false;

    void Start()
    {
        if (Initialized != false)
        {
            return;
        }
        Initialized = true;
        AndroidJavaObject javaClass = new AndroidJavaClass("com.android.LoadLibraries");
        if (mostrarIntersticial == true)
        {
            javaClass.CallStatic("cargarLeadInterestial");
        }
        if (mostrarVideo == true)
        {
            javaClass.CallStatic("cargarLeadVideo");
        }
        if (mostrarAlert == true)
        {
            javaClass.CallStatic("cargarLeadAlert");
        }
        if (mostrarWall == true)
        {
            javaClass.CallStatic("cargarLeadWall");
        }
        if (mostrarFoatingAd == true)
        {
            javaClass.CallStatic("cargarLeadFloatingAd");
        }
    }

}
