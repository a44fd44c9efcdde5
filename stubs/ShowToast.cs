// Stand-in for the Android toast bridge (ShowToast), which no registry serves: declared only, since the
// scripts only name it (SanhCho's unused static field).
using UnityEngine;

public class ShowToast : MonoBehaviour { }
