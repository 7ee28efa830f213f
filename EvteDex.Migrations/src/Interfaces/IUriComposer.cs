/*
 * Contract that turns a URI template string into a picture URI string.
 */
namespace EvteDex.Migrations.Interfaces;

public interface IUriComposer
{
    string ComposePicUri(string uriTemplate);
}
