#:project src
// Writes scan.docx beside the scanned PDF given, one paragraph a row of its text, and opens it.
Clock.hocr.Office.WordCreator.ConvertPDFToWord(args[0]);
