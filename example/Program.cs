// The host's part: the font, the loader creating the plug-in, then one power-up a frame.
#:project ../src/CompactPowerups.csproj
#:property PublishAot=false
using CompactPowerups;
using flanne;
using flanne.UI;
using TMPro;
using UnityEngine;

new TMP_FontAsset { name = "Lantern" };
new GameObject("BepInEx_Manager").AddComponent<Plugin>();
var list = new GameObject("PowerupList").AddComponent<PowerupListUI>();
foreach (var name in args)
{
    list.OnPowerupApplied(null, new Powerup { name = name });
    UnityEngine.Object.EndFrame();
}
foreach (Transform icon in list.transform)
{
    foreach (Transform label in icon)
    {
        System.Console.WriteLine($"{icon.GetComponent<PowerupIcon>().data.name} [{label.GetComponent<TextMeshProUGUI>().text}]");
    }
}
