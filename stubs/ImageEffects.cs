// Stand-ins for the engine's standard-asset image effects (Bloom, ContrastEnhance,
// AntialiasingAsPostEffect): menuScript turns them on and off on "MainCamera"; nothing is rendered here.
using UnityEngine;

public class Bloom : MonoBehaviour {
}

public class ContrastEnhance : MonoBehaviour {
}

public class AntialiasingAsPostEffect : MonoBehaviour {
}
