using System;
using JalsaTia.Scripts;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// The program started as its host starts it (GameControl), against a server stand-in of its own,
/// with the operator logged in from the login panel.
/// </summary>
sealed class RunningClinic : ClinicSession
{
    /// <param name="data">changes the server's data file before it starts</param>
    public RunningClinic(Action<JObject> data = null)
    {
        Start(data);
        Assert.True(LogIn("123456"));
    }

    public void OpenPersonalCentre()
    {
        Do("click PersonalCenterTg");
        Assert.True(Opens("PANEL_PERSONMIAN_VIEW"));
        // The totals and the order list it asks for on showing.
        Assert.True(Wait(() => !NetWorkManager.Instance.IsRequesting));
    }
}
