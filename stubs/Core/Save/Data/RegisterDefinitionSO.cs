// Working replacement for the framework's save register definition asset (ElleLia.Core).
using UnityEngine;

namespace ElleLia.Core.Save.Data
{
    public class RegisterDefinitionSO : ScriptableObject { }
}
