// Stand-in for the game's power-up list: applying a power-up adds its icon to the list.
using UnityEngine;

namespace flanne
{
    public class Powerup : Object { }
}

namespace flanne.UI
{
    public class PowerupIcon : MonoBehaviour
    {
        public Powerup data;
    }

    public class PowerupListUI : MonoBehaviour
    {
        public void OnPowerupApplied(object sender, object args)
        {
            var icon = new GameObject("PowerupIcon").AddComponent<PowerupIcon>();
            icon.data = (Powerup)args;
            icon.transform.SetParent(transform);
        }
    }
}
