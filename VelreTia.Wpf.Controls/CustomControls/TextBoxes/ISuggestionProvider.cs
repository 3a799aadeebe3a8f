namespace VelreTia.Wpf.Controls.CustomControls.TextBoxes;

using System.Collections;

/// <summary>
/// Proveedor de autocompletado que realiza filtrado por <see cref="string.Contains"/> de la búsqueda sobre <see cref="object.ToString"/>.
/// </summary>
public interface ISuggestionProvider
{
    /// <summary>
    /// Genera un <see cref="IEnumerable"/> de sugerencias a partir de una búsqueda.
    /// </summary>
    /// <param name="filter">Texto introducido por el usuario.</param>
    /// <returns>Un <see cref="IEnumerable"/> de sugerencias</returns>
    IEnumerable GetSuggestions(string filter);
}
