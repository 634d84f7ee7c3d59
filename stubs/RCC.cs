// Stand-in for the outside car controller package.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
}

public class RCC_MobileButtons : MonoBehaviour {
}
