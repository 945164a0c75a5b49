namespace Melvovex.Container {
    /// <summary>
    /// Marks a settings record that a Container can store; each record is kept under its
    /// lowercased type name and written with XmlSerializer, so it needs public read-write
    /// properties and a parameterless constructor.
    /// </summary>
    public interface IContainerData {
    }
}
