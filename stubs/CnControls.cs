// Stand-in for the CnControls asset's on-screen joystick, which no registry serves: only the
// axes that Gamecontroller zeroes.
namespace CnControls
{
    public class SimpleJoystick : UnityEngine.MonoBehaviour
    {
        public float Horizontal { get; set; }
        public float Vertical { get; set; }
    }
}
