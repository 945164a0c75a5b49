// The settings records' interface (ICustomContainerData, SaveTo) come from ContainerDefine (004),
// which the program's files use without naming it.
global using ContainerDefine;
