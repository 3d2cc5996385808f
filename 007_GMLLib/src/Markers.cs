using System;

namespace GMLLib.OS
{
    /// <summary>
    /// Marks the survey-control classes, whose relations Manager resolves together.
    /// </summary>
    public interface IOsnowy
    {
    }
}

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Marks the cartographic classes, whose references may point at any reference object.
    /// </summary>
    public interface IKarto
    {
    }
}

namespace GMLLib
{
    /// <summary>
    /// The UML element a class or member comes from. Descriptive only.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class OgolnaAdnotacjaUMLAttribute : Attribute
    {
        public string Nazwa { get; }
        public OgolnaAdnotacjaUMLAttribute(string nazwa) { Nazwa = nazwa; }
    }

    /// <summary>
    /// The group a class or member is written under in migration output. Descriptive only.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ZapiszJakoMigracjaAttribute : Attribute
    {
        public string Nazwa { get; }
        public ZapiszJakoMigracjaAttribute(string nazwa) { Nazwa = nazwa; }
    }

    /// <summary>
    /// The database column a member is stored in. Descriptive only.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class ZapiszJakoBazaAttribute : Attribute
    {
        public string Nazwa { get; }
        public ZapiszJakoBazaAttribute(string nazwa) { Nazwa = nazwa; }
    }
}
