namespace App.DataBrowser {
  public partial class ValidationError {
    /// <summary>
    /// The validation error of the model this row shows.
    /// </summary>
    private readonly App.Geometry.ValidationError model;

    public ValidationError(App.Geometry.ValidationError error) {
      model = error;
    }
  }
}
