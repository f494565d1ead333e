/*
 * Keeps the objects registered as binding roots, in the order they were added; an object added
 * twice appears twice.
 */
using System.Collections.Generic;

public class PropertyManager : Singleton<PropertyManager> {

    public List<object> RootContexts = new List<object>();

    public void AddRootContext(object context) {
        RootContexts.Add(context);
    }
}
