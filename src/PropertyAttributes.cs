using System;

// Mark the classes and fields that the UI binds to.
public class PropertyClass : Attribute { }

public class PropertyInt : Attribute { }

public class PropertyBigDouble : Attribute { }

public class PropertyString : Attribute { }

public class PropertyBool : Attribute { }
