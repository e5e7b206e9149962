using UnityEngine;

/// <summary>
/// The level's dialogs and on-screen control sets, on "Main Camera".
/// </summary>
public class GameDialogs : MonoBehaviour
{
    public GameObject successDialog;
    public GameObject vehicleControls;
    public GameObject carrierControls;

    /// <summary>
    /// Shows the level's success dialog.
    /// </summary>
    public void Dia_Success()
    {
        successDialog.SetActive(true);
    }

    /// <summary>
    /// Hands the on-screen controls from the driven vehicle to the carrier.
    /// </summary>
    public void changeControl()
    {
        vehicleControls.SetActive(false);
        carrierControls.SetActive(true);
    }
}
