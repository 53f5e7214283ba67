using System;

namespace SelectorCore.Annotations
{
    /// <summary>
    /// Помечает метод, который поднимает PropertyChanged (подсказка для анализаторов кода)
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
