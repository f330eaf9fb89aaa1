// Stand-in for Unity's UI Text; nothing is drawn.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
}
