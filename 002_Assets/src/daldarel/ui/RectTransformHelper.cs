using UnityEngine;

namespace daldarel.ui
{
}
