/*
 * This repeats publicidad's logic: on its first Start, it asks the Android Java class
 * LoadLibraries to load each ad kind whose inspector flag is set, with one static call per set
 * flag.
 */
using UnityEngine;

public class publicidad2 : MonoBehaviour
{
    public bool mostrarIntersticial;
    public bool mostrarVideo;
    public bool mostrarAlert;
    public bool mostrarWall;
    public bool mostrarFoatingAd;
    /// <summary>
    /// This static is separate from publicidad's, so each class makes its own calls once, and only
    /// the first instance of this class to start acts.
    /// </summary>
    static bool Initialized = false;

    void Start()
    {
        if ( Initialized != false )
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
