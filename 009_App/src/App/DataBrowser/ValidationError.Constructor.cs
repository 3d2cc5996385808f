namespace App.DataBrowser {
  public partial class ValidationError {
    /// <summary>
    /// The validation error of the model this row shows.
    /// </summary>
    private readonly App.Geometry.ValidationError dum;

    public ValidationError(App.Geometry.ValidationError error) {
      dum = error;
    }
  }
}
