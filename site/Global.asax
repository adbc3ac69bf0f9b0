<%@ Application Language="C#" Inherits="EFTWebmail.Global" %>
